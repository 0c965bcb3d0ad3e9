    /*
     * Defines three comparison operators, each as a type constructor paired with a closure class:
     * ListSetTypeConstructor with ListClosure for GreaterOp, VectorTypeConstructor with
     * ListSetClosure for LessEqualsOp, and SetTypeConstructor with VectorClosure for LessOp. A
     * constructor's match accepts exactly two operands and binds them to Exp1 and Exp2. Its
     * execbody installs closure 0 under GetStr and closure 1 under ToRes, then sets the type and
     * name variables. Applied with no arguments, closure 0 builds display text by formatting both
     * operands around the operator text, and closure 1 passes the operator keyword, both operands
     * and the name to TranslateComparations. The closures look up Exp1, Exp2 and NameSymbol only
     * when applied, in the environment they captured, so these must be defined there by then.
     */
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.Closures22
{
    /// <summary>
    /// Closure whose behaviour is chosen by closureid: 0 builds the display string and 1 builds the
    /// translated comparison, and both accept only an empty argument list.
    /// </summary>
    [System.Serializable()]	
	public class ListClosure : ClosureAtom
	{
		/// <summary>
		/// Calls the TranslateComparations value with a four-element list: the GreaterKeyword
		/// value, the operands bound to Exp1 and Exp2, and the NameSymbol value, all read from env
		/// at call time.
		/// </summary>
		public Flowable BuildFirstBranch(Environment env, Globals globals)
		{
		return env.lookupVariable(VbSymbolCatalog.TranslateComparations).apply(env.lookupVariable(VbSymbolCatalog.GreaterKeyword).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(env.lookupVariable(VbSymbolCatalog.NameSymbol).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Applies StringAppend to three pieces: Exp1 run through the GetExpr entry that
		/// MUtils.the_sexecuting takes from FormatExpression, then GreaterText, then Exp2 formatted
		/// the same way; for operands a and b the list is (formatted a, GreaterText, formatted b),
		/// and the formatter is fetched afresh for each operand.
		/// </summary>
		public Flowable BuildSecondBranch(Environment env, Globals globals)
		{
		return env.lookupVariable(VbSymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Compound.nil), null, globals).crossCons((CompoundCache.GreaterText).crossCons(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		 /// <summary>
		 /// Selects the case in apply; a value other than 0 or 1 matches no case, so env2 stays
		 /// null, the fallback test is skipped and apply returns null.
		 /// </summary>
		 public int closureid = 0;
		 /// <summary>
		 /// The globals argument is not stored, which is why getcopy can pass null for it.
		 /// </summary>
		 public ListClosure(int cid, Environment env, Globals globals) : base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// With an empty args list, env2 is set to PairFrame.nil as the success marker and the
		/// branch runs; a non-empty list sets env2 to the empty stream, which sends control to the
		/// fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			bool cond;
			switch (closureid)
			{
				 case 1 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					// The head of PairFrame.nil, cast to Frame, is adjoined to the captured env,
					// so the branch body runs one frame deeper than that environment.
					result = BuildFirstBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
				 case 0 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					result = BuildSecondBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
			}
			// Reached with env2 equal to the empty stream only when args was non-empty; if exp is
			// not CallXOperator the result is the empty stream, and if it is, exp is returned when
			// it is not a SymbolAtom and OutOfTheLanguageException is thrown when it is.
			cond = (env2 != KStream.theEmptyStream);
			if (!cond)
			{
				cond = (exp == VbSymbolCatalog.CallXOperator);
				if (!cond)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					cond = (exp is SymbolAtom);
					if (!cond)
					{
						result = exp;
					}
				else
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps the same closureid but binds the copy to the new environment; the null globals has
		/// no effect because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
		return new ListClosure(closureid, env,null);
		}
	}
  /// <summary>
  /// Type constructor for GreaterOp, installing ListClosure instances and the GreaterName display
  /// name.
  /// </summary>
  [System.Serializable()]	
    public class ListSetTypeConstructor : TypeConstructor 
	{

		/// <summary>
		/// Binds functor to a new instance, whose constructor has already defined
		/// VbComparingOperator in the same env, so this call makes a second binding.
		/// </summary>
		public static Flowable DefineTypeConstructor(
		  SymbolAtom functor,
		  Environment env,
		  Globals globals)
		{

		return env.defineVariable(functor, new ListSetTypeConstructor(env, globals));
		}
		/// <summary>
		/// The two closures are defined only while env is not yet initialized; TypeSymbol and
		/// NameSymbol are defined on every run, TypeSymbol taking the result of applying the
		/// Boolean value to an empty list.
		/// </summary>
		public override void execbody(
		  Environment env,
		  Globals globals)
		{

			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolCatalog.GetStr, new ListClosure(0, env, globals));
				env.defineMethod(VbSymbolCatalog.ToRes, new ListClosure(1, env, globals));
			}
			env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Boolean).apply(Compound.nil, null, globals));
			env.defineVariable(VbSymbolCatalog.NameSymbol, CompoundCache.GreaterName);

		}

		/// <summary>
		/// Succeeds only for a compound of exactly two elements: (x y) yields a frame binding Exp1
		/// to x and Exp2 to y, while (x) or (x y z) yields the empty stream as failure.
		/// </summary>
		public override Flowable match(
			Compound exp,
			Environment env,
			Globals globals)
		 {

			Frame parameters = PairFrame.nil;
			if (exp.Length() == 2)
			{
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp2, exp.car));
				exp = exp.cdr;
				return parameters;
			}
			return KStream.theEmptyStream;
        }

		/// <summary>
		/// Passes the operator symbol to the base constructor, keeps env and globals, tags the type
		/// as VbComparingOperator and defines that symbol in e to this instance.
		/// </summary>
		public ListSetTypeConstructor(
		  Environment e,
		   Globals g) : base(VbSymbolCatalog.GreaterOp)
		{

			env = e;
			globals = g;
			type = VbSymbolCatalog.VbComparingOperator;
			e.defineVariable(VbSymbolCatalog.VbComparingOperator, this);
    }
	}

 /// <summary>
 /// Same case scheme as ListClosure, built on LessEqualsKeyword and LessEqualsText instead.
 /// </summary>
 [System.Serializable()]	
    public class ListSetClosure : ClosureAtom 
	{
		public Flowable BuildFirstBranch(Environment env, Globals globals)
		{
		return env.lookupVariable(VbSymbolCatalog.TranslateComparations).apply(env.lookupVariable(VbSymbolCatalog.LessEqualsKeyword).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(env.lookupVariable(VbSymbolCatalog.NameSymbol).crossCons(Compound.nil)))), null, globals);
		}
		public Flowable BuildSecondBranch(Environment env, Globals globals)
		{
		// Text form for this operator: formatted Exp1, LessEqualsText and formatted Exp2, joined
		// by StringAppend.
		return env.lookupVariable(VbSymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Compound.nil), null, globals).crossCons((CompoundCache.LessEqualsText).crossCons(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		 public int closureid = 0;
		 public ListSetClosure(int cid, Environment env, Globals globals) : base(env)
		{

			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			bool cond;
			switch (closureid)
			{
				 case 1 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					result = BuildFirstBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
				 case 0 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					result = BuildSecondBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
			}
			// As in ListClosure, a non-empty argument list leads here and the result depends only
			// on whether exp is CallXOperator and a SymbolAtom.
			cond = (env2 != KStream.theEmptyStream);
			if (!cond)
			{
				cond = (exp == VbSymbolCatalog.CallXOperator);
				if (!cond)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					cond = (exp is SymbolAtom);
					if (!cond)
					{
						result = exp;
					}
				else
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
		return new ListSetClosure(closureid, env,null);
		}
	}
  /// <summary>
  /// Type constructor for LessEqualsOp, installing ListSetClosure instances and the LessEqualsName
  /// display name.
  /// </summary>
  [System.Serializable()]	
    public class VectorTypeConstructor : TypeConstructor 
	{

		public static Flowable DefineTypeConstructor(
		  SymbolAtom functor,
		  Environment env,
		  Globals globals)
		{

		return env.defineVariable(functor, new VectorTypeConstructor(env, globals));
		}
		public override void execbody(
		  Environment env,
		  Globals globals)
		{

			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolCatalog.GetStr, new ListSetClosure(0, env, globals));
				env.defineMethod(VbSymbolCatalog.ToRes, new ListSetClosure(1, env, globals));
			}
			env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Boolean).apply(Compound.nil, null, globals));
			env.defineVariable(VbSymbolCatalog.NameSymbol, CompoundCache.LessEqualsName);

		}

		public override Flowable match(
			Compound exp,
			Environment env,
			Globals globals)
		 {

			Frame parameters = PairFrame.nil;
			// Same two-operand rule as the other constructors: any other length yields the empty
			// stream.
			if (exp.Length() == 2)
			{
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp2, exp.car));
				exp = exp.cdr;
				return parameters;
			}
			return KStream.theEmptyStream;
        }

		public VectorTypeConstructor(
		  Environment e,
		   Globals g) : base(VbSymbolCatalog.LessEqualsOp)
		{

			env = e;
			globals = g;
			type = VbSymbolCatalog.VbComparingOperator;
			e.defineVariable(VbSymbolCatalog.VbComparingOperator, this);
    }
	}

 /// <summary>
 /// Variant built on LessKeyword and LessText, with the same closureid cases and fallback as
 /// ListClosure.
 /// </summary>
 [System.Serializable()]	
    public class VectorClosure : ClosureAtom 
	{
		public Flowable BuildFirstBranch(Environment env, Globals globals)
		{
		return env.lookupVariable(VbSymbolCatalog.TranslateComparations).apply(env.lookupVariable(VbSymbolCatalog.LessKeyword).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(env.lookupVariable(VbSymbolCatalog.NameSymbol).crossCons(Compound.nil)))), null, globals);
		}
		public Flowable BuildSecondBranch(Environment env, Globals globals)
		{
		return env.lookupVariable(VbSymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Compound.nil), null, globals).crossCons((CompoundCache.LessText).crossCons(MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		 public int closureid = 0;
		 public VectorClosure(int cid, Environment env, Globals globals) : base(env)
		{

			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env2 = null;
			bool cond;
			switch (closureid)
			{
				 case 1 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					result = BuildFirstBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
				 case 0 : 
				cond = (args != Compound.nil);
				if (!cond)
				{
					env2 = PairFrame.nil;
					result = BuildSecondBranch(env.adjoin((Frame)env2.getHead()), globals);
					}
				else 
					env2 = KStream.theEmptyStream;
				break;
			}
			cond = (env2 != KStream.theEmptyStream);
			if (!cond)
			{
				cond = (exp == VbSymbolCatalog.CallXOperator);
				if (!cond)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					cond = (exp is SymbolAtom);
					if (!cond)
					{
						result = exp;
					}
				else
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
		return new VectorClosure(closureid, env,null);
		}
	}
  /// <summary>
  /// Type constructor for LessOp, installing VectorClosure instances and the LessName display name.
  /// </summary>
  [System.Serializable()]	
    public class SetTypeConstructor : TypeConstructor 
	{

		public static Flowable DefineTypeConstructor(
		  SymbolAtom functor,
		  Environment env,
		  Globals globals)
		{

		return env.defineVariable(functor, new SetTypeConstructor(env, globals));
		}
		public override void execbody(
		  Environment env,
		  Globals globals)
		{

			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolCatalog.GetStr, new VectorClosure(0, env, globals));
				env.defineMethod(VbSymbolCatalog.ToRes, new VectorClosure(1, env, globals));
			}
			env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Boolean).apply(Compound.nil, null, globals));
			env.defineVariable(VbSymbolCatalog.NameSymbol, CompoundCache.LessName);

		}

		public override Flowable match(
			Compound exp,
			Environment env,
			Globals globals)
		 {

			Frame parameters = PairFrame.nil;
			if (exp.Length() == 2)
			{
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
				parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp2, exp.car));
				exp = exp.cdr;
				return parameters;
			}
			return KStream.theEmptyStream;
        }

		public SetTypeConstructor(
		  Environment e,
		   Globals g) : base(VbSymbolCatalog.LessOp)
		{

			env = e;
			globals = g;
			type = VbSymbolCatalog.VbComparingOperator;
			// Like the other two constructors here, this defines the same VbComparingOperator
			// symbol to the new instance.
			e.defineVariable(VbSymbolCatalog.VbComparingOperator, this);
    }
	}

}
