/*
 * Rewrites a matched expression into a call to a function looked up in the environment, using
 * small pattern matchers that each return either a frame of bindings or KStream.theEmptyStream,
 * the failure signal throughout. m225112 reads the current expression and first tries m225114, a
 * DotType term with exactly two arguments. It then tries z1225123, an AndAssignType term whose
 * first argument is such a DotType term. It falls back to Compound.nil when neither matches. On a
 * match, the frame is adjoined to the environment and the rewrite reads the bound X, Y, Expr and Z
 * values back by name.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



    public partial class ClosureEvaluator:ClosureAtom{



	/// <summary>
	/// Tries the two patterns in order. Only the first frame of a successful match is used, and any
	/// further solutions in the returned stream are ignored.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m225112(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    
	    // The Expression variable holds the term being rewritten; its head is the one matched
	    // below.
	    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp2 = env.lookupVariable(ParserSymbols.Expression).getHead();
	    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
	    // Both matchers start from the empty frame, so the bindings they return are only those
	    // made by the pattern itself.
	    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // m225114 succeeds only for a DotType term with exactly two arguments. For example,
	    // (DotType a b) yields a frame with X = a and Y = b. (DotType a) or (DotType a b c) gives
	    // the empty stream, so the AndAssignType pattern is tried next.
	    if ((ret = m225114(exp2, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		
		// Adjoining the frame lets the lookups below resolve X and Y to the matched values.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound widthArgs;
		// The single-element list (WidthName) is built on first use and kept in the shared
		// ControlNameTable.UnsetCompound33 field, so later calls reuse the same instance.
		if (ControlNameTable.UnsetCompound33 != null) {
		    widthArgs = ControlNameTable.UnsetCompound33;
		}
		else {
		    widthArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.WidthName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		    ControlNameTable.UnsetCompound33 = widthArgs;
		}
		// Calls CoordConv with six arguments: DotType applied to (X Y); DotKeyword applied to
		// (ToRes applied to (X), IdKeyword applied to (WidthName)); the CoordPixel value
		// unapplied; GetScaleMode applied to a rebuilt DotType term; an empty list; and AxisX.
		// With X = a and Y = b, the first and fourth arguments both rebuild the DotType term from
		// a and b.
		return env.lookupVariable(ParserSymbols.CoordConv)
		    .apply(env.lookupVariable(ParserSymbols.DotType)
			    .apply(env.lookupVariable(ParserSymbols.XSymbol)
				    .crossCons(env.lookupVariable(ParserSymbols.YSymbol)
					    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			    .crossCons(env.lookupVariable(ParserSymbols.DotKeyword)
				    .apply(env.lookupVariable(ParserSymbols.ToRes)
					    .apply(env.lookupVariable(ParserSymbols.XSymbol)
						    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					    .crossCons(env.lookupVariable(ParserSymbols.IdKeyword)
						    .apply(widthArgs, null, globals)
						    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				    .crossCons(env.lookupVariable(ParserSymbols.CoordPixel)
					    .crossCons(env.lookupVariable(ParserSymbols.GetScaleMode)
						    .apply(env.lookupVariable(ParserSymbols.DotType)
							    .apply(env.lookupVariable(ParserSymbols.XSymbol)
								    .crossCons(env.lookupVariable(ParserSymbols.YSymbol)
									    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
							    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					    .crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						    .crossCons(env.lookupVariable(ParserSymbols.AxisX)
							    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
	    }
	    else if ((ret = z1225123(exp2, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		
		// Reached only when the expression is an AndAssignType term whose first argument is a
		// two-argument DotType term. The adjoined frame supplies X, and this branch also reads
		// Expr and Z, the names z1225121 and z1225115 bind.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead());
		// Passes five arguments in fixed order: WidthName, X, Expr, Z and AxisX.
		return env.lookupVariable(ParserSymbols.ConvertBasicBoundPropertyToPixel)
		    .apply(ControlNameTable.WidthName
			    .crossCons(env.lookupVariable(ParserSymbols.XSymbol)
				    .crossCons(env.lookupVariable(ParserSymbols.Expr)
					    .crossCons(env.lookupVariable(ParserSymbols.ZSymbol)
						    .crossCons(env.lookupVariable(ParserSymbols.AxisX)
							    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
	    }
	    else {
		
		// Neither pattern matched, so the empty list is returned instead of a rewritten call.
		ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	    }
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1225123(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    
	    // wfeFunctorCheckExpression returns null when the functor differs. On a match, the
	    // returned term is treated as a Compound and its cdr, the argument list without the
	    // functor, is matched by m225122.
	    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AndAssignType)) != null) {
		
		return m225122(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Matches the first argument against the DotType pattern and, via flatmap, threads each
	/// resulting frame into a GenericInternalFunction with selector 1, capturing the remaining
	/// arguments, env and globals. An empty argument list fails at once with the empty stream, so a
	/// bare (AndAssignType) never matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m225122(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		
		return m225118(exp.car, cframe, env, globals)
		    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] {exp.cdr, env, globals}));
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Succeeds only when exactly one element remains. For (c) it binds Z to c and returns the
	/// extended frame itself as the result; for () or (c d) it returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1225115(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		    || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ZSymbol
			, exp.car));
		
		return cframe;
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Runs the DotType check on exp, then flatmaps each resulting frame through a
	/// GenericInternalFunction with selector 0, capturing the whole exp rather than just its
	/// arguments, along with env and globals.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m225118(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
	    
	    ret = z1225117(exp, cframe, env, globals);
	    return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {exp, env, globals}));
	}

	/// <summary>
	/// Binds Expr to the whole term it is given and has no failure case, so it always returns
	/// cframe extended by that one binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1225121(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    
	    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr
		    , exp));
	    return cframe;
	}

	/// <summary>
	/// Same test as m225114: the DotType functor is required, and m225116 then requires exactly two
	/// arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1225117(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    
	    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null) {
		
		return m225116(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m225116(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	    // Binds X to the first argument and Y to the second, in that order. Any other length fails
	    // before binding anything, so no partial frame is returned.
	    if (exp.Length() == 2) {
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol
			, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol
			, exp.car));
		exp = exp.cdr;
		return cframe;
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Entry matcher for the first rewrite: checks for the DotType functor and strips it before
	/// z1225113 checks the arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m225114(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	    
	    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null) {
		
		return z1225113(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1225113(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	    // Same rule as m225116: exactly two arguments become X and Y, so (p q) gives X = p and Y =
	    // q, while lengths 0, 1 or 3 return the empty stream.
	    if (exp.Length() == 2) {
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol
			, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol
			, exp.car));
		exp = exp.cdr;
		return cframe;
	    }
	    else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}



    }
}
