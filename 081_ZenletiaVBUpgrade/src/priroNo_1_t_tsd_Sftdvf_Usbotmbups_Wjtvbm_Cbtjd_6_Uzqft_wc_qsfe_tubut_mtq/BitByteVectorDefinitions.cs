/*
 * Defines three statement forms that all register themselves under VbSymbols.VbCommentStatement:
 * two accept exactly one operand and one accepts none. Each TypeConstructor's match checks the
 * operand count and returns a binding frame or, on a mismatch, the empty stream; the one-operand
 * forms bind that operand to VbSymbols.Comment. Its execbody installs GetStr, Lprint and ToRes as
 * closures of a single class, told apart by ids 0, 1 and 2. ByteDefinitions and
 * VectorOpsDefinitions use the closure classes defined here, while BitDefinitions uses
 * DoubleConsClosure. Each closure's apply runs its body only for an empty argument list; otherwise
 * it returns the empty stream or the calling symbol, or throws.
 */
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    /// <summary>
    /// One-operand statement form built on VbSymbols.AmpLineRem; its methods are DoubleConsClosure
    /// instances.
    /// </summary>
    [System.Serializable]
    public class BitDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Builds a new instance and binds it to functor in env; the constructor also binds it
        /// under VbCommentStatement, so one call adds two bindings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            //Environment extension
            return env.defineVariable (functor , new BitDefinitions(env, globals)) ;
        }
        /// <summary>
        /// Installs the three methods only while env reports itself uninitialized, so running this
        /// on an initialized environment leaves the existing methods in place.
        /// </summary>
        public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // The numeric ids 0, 1 and 2 select the GetStr, Lprint and ToRes bodies in the
                // closure's apply.
                env.defineMethod(VbSymbols.GetStr, new DoubleConsClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new DoubleConsClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new DoubleConsClosure(2, env, globals));
            }
        }
        
		/// <summary>
		/// Accepts exactly one operand: for (x) it returns a frame binding Comment to x; for () or
		/// (x y) it returns the empty stream, meaning no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil check comes first so that exp.cdr is never read on the empty compound.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{			
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Only the first element is bound; later method bodies reach it by looking up Comment
			// through their environment.
			subs = subs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Comment, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
			return subs ;
        }
		
		/// <summary>
		/// The head symbol given to the base is VbSymbols.AmpLineRem; this is what sets this form
		/// apart from ByteDefinitions, whose match is otherwise the same.
		/// </summary>
		public BitDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpLineRem)
    	{ 
    		env = e;
    		globals = g;
    		type = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) VbSymbols.VbCommentStatement;
    		// Every instance rebinds VbCommentStatement in e, and the other two constructors here
    		// bind the same symbol.
    		e.defineVariable(VbSymbols.VbCommentStatement, this);
    	}
    }

    /// <summary>
    /// Method closures for ByteDefinitions; one class serves all three methods, and closureid picks
    /// the body.
    /// </summary>
    [System.Serializable]
	public class ByteDefinitionsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
        /// <summary>
        /// Valid values are 0 (GetStr), 1 (Lprint) and 2 (ToRes); getcopy carries the value over to
        /// copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, so a closure keeps only its id and the environment passed to the
        /// base.
        /// </summary>
        public ByteDefinitionsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
        { 
            closureid = cid;
        }
		
        /// <summary>
        /// Looks up the procedure bound to ColonRem and applies it to a Compound built by crossCons
        /// from the Comment value and the empty compound, with a null exp. Comment must be visible
        /// through env, for example from match's binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The result of crossCons is cast to Compound, so the call throws if it returns
            // anything else.
            return env.lookupVariable(VbSymbols.ColonRem).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(VbSymbols.Comment).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
		/// <summary>
		/// Returns RemKeyword as a fixed atom, whatever the environment holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbKeywordAtoms.RemKeyword;
        }

        /// <summary>
        /// Returns the EmptyString atom, whatever the environment holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }

		/// <summary>
		/// Every method takes no arguments. With args nil, it adjoins an empty frame to the
		/// inherited env and runs the body chosen by closureid. With any arguments, it marks a
		/// failed match. An id outside 0 to 2 leaves both locals null, so the method returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // retval stays null on the failed-match path until the fallback below sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            // bindings records which path ran: PairFrame.nil on success, theEmptyStream on an
            // argument mismatch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;


            // Each case has the same shape; only the body it calls differs.
            switch(closureid)
            {
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // env here is the closure's inherited member, not a parameter, because
                        // apply takes no environment.
                        retval = ToResBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        // retval is left null on purpose; the check after the switch sets it.
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = LprintBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = GetStrBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback for calls with arguments, based on how the closure was reached.
            if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
				// When the call came through Callxoperator, the empty stream tells the caller that
				// nothing matched.
				if (exp == VbSymbols.Callxoperator)
                {    				
               	 	retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged, so a call on a symbol gives back
					// that symbol.
					retval = exp;
				}
				else
				{
					// Any other exp, including a null one, raises OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				}
            }			
        	return retval;
        }

        /// <summary>
        /// Rebinds the method to a new environment while keeping its id; passing null globals does
        /// no harm because the constructor ignores them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ByteDefinitionsClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env , (Zenletia.Kablok.Runtime.evaluator.Globals) null) ;
		}
    }

    /// <summary>
    /// One-operand statement form built on VbSymbols.AmpRem, with methods supplied by
    /// ByteDefinitionsClosure.
    /// </summary>
    [System.Serializable]
	public class ByteDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Same pattern as BitDefinitions.Define: it binds the new instance to functor and, through
        /// the constructor, under VbCommentStatement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            //Environment extension
            return env.defineVariable (functor , new ByteDefinitions(env, globals)) ;
        }

        /// <summary>
        /// Ids 0, 1 and 2 here go to ByteDefinitionsClosure, whose ToRes forwards the Comment
        /// operand to ColonRem.
        /// </summary>
        public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new ByteDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new ByteDefinitionsClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new ByteDefinitionsClosure(2, env, globals));
            }
        }
        
		/// <summary>
		/// Same one-operand rule as BitDefinitions.match: (x) binds Comment to x, and any other
		/// length fails with the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				|| exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{			
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// ByteDefinitionsClosure.ToResBody reads this Comment binding when it calls ColonRem.
			subs = subs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Comment, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
			return subs ;
        }
		
		/// <summary>
		/// The AmpRem head symbol is what tells this form apart from the other two.
		/// </summary>
		public ByteDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpRem)
    	{ 
    		env = e;
    		globals = g;
    		type = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) VbSymbols.VbCommentStatement;
    		// Rebinds VbCommentStatement in e to this instance, as the other two constructors do.
    		e.defineVariable(VbSymbols.VbCommentStatement, this);
    	}
    }

    /// <summary>
    /// Method closures for VectorOpsDefinitions; they follow the same id dispatch as
    /// ByteDefinitionsClosure but read no operand.
    /// </summary>
    [System.Serializable]
	public class VectorOpsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
        public int closureid = 0;
        public VectorOpsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
        { 
            closureid = cid;
        }
		
        /// <summary>
        /// Applies the procedure bound to ColonNop to the empty compound with a null exp; Comment
        /// is not read, which fits the operand-free match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbSymbols.ColonNop).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
			, null, globals);
		}
		/// <summary>
		/// Returns NopKeyword as a fixed atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbKeywordAtoms.NopKeyword;
        }

        /// <summary>
        /// Returns the EmptyString atom, the same as ByteDefinitionsClosure.GetStrBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }

		/// <summary>
		/// Same dispatch as ByteDefinitionsClosure.apply: args must be nil, a non-empty call falls
		/// back on exp, and an unknown id returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;


            switch(closureid)
            {
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = ToResBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = LprintBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {						
                        bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = GetStrBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // A call with arguments is resolved from exp alone: Callxoperator gives the empty
            // stream, a symbol gives itself, and anything else throws.
            if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
				if (exp == VbSymbols.Callxoperator)
                {    				
               	 	retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				}
            }			
        	return retval;
        }

        /// <summary>
        /// Copies keep closureid and take the new environment; null globals are ignored by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new VectorOpsClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env , (Zenletia.Kablok.Runtime.evaluator.Globals) null) ;
		}
    }

    /// <summary>
    /// Statement form with no operands, built on VbSymbols.AmpNop; its methods come from
    /// VectorOpsClosure.
    /// </summary>
    [System.Serializable]
    public class VectorOpsDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            //Environment extension
            return env.defineVariable (functor , new VectorOpsDefinitions(env, globals)) ;
        }
        /// <summary>
        /// Installs the three VectorOpsClosure methods only when env is not yet initialized.
        /// </summary>
        public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new VectorOpsClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new VectorOpsClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new VectorOpsClosure(2, env, globals));
            }
        }
        
		/// <summary>
		/// Succeeds only on the empty compound, with a frame that holds no bindings; any operand at
		/// all gives the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No cdr check is needed here, because any non-nil exp already fails.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return subs;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
		
		/// <summary>
		/// The AmpNop head symbol marks this form; like the other two constructors, it binds itself
		/// under VbCommentStatement.
		/// </summary>
		public VectorOpsDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpNop)
    	{ 
    		env = e;
    		globals = g;
    		type = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) VbSymbols.VbCommentStatement;
    		// This rebinds the same VbCommentStatement symbol that the other two forms set in
    		// their constructors.
    		e.defineVariable(VbSymbols.VbCommentStatement, this);
    	}
    }
}
