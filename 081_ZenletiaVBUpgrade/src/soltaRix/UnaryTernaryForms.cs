namespace Zenletia.VBUpgrade.soltaRix
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using AbstractedFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Dispatches on closureid like the other closure classes here: id 0 calls
	/// InvokeIndexedFallback and id 1 calls InvokeIndexedForm.
	/// </summary>
	[Serializable]
	public class IndexedUnaryClosure : ClosureAtom
	{
		public int closureid = 0;
		public IndexedUnaryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Applies FormGetGridRowCountResult to a list holding only Grid's value; Grid must already
		/// be bound where this env can see it.
		/// </summary>
		public AbstractedFlowable InvokeIndexedForm(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormGetGridRowCountResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Gives the ExpressionType answer by applying IntegerKey's value to no arguments.
		/// </summary>
		public AbstractedFlowable InvokeIndexedFallback(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IntegerKey).apply(Compound.nil, null, globals);
		}
		
		override public AbstractedFlowable apply(Compound args, AbstractedFlowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			AbstractedFlowable retorno = null;
			AbstractedFlowable es1 = null;
			
			switch (this.closureid)
			{
				
				case 0 :  
					// Any argument makes the call a failed match, which is resolved after the
					// switch.
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						// Adjoins the frame from PairFrame.nil over the inherited env, so lookups
						// fall through to the closure's environment.
						retorno = InvokeIndexedFallback(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
				
				case 1 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeIndexedForm(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
			}
			// Failure handling for extra arguments: CallxOperator gets the empty stream, another
			// symbol gets itself back, and any other exp throws OutOfTheLanguageException.
			if (es1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retorno = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retorno;
		}

        /// <summary>
        /// Copies rebind only the environment; closureid is kept and globals is dropped.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new Zenletia.VBUpgrade.soltaRix.IndexedUnaryClosure(this.closureid, env, null));
        }
	}
	
	/// <summary>
	/// Same two-method pattern, but the ResTo side calls FormGetGridScrLineResult.
	/// </summary>
	[Serializable]
	public class UnaryFormClosure : ClosureAtom
	{
		public int closureid = 0;
		public UnaryFormClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public AbstractedFlowable InvokeUnaryForm(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the argument list (g) from Grid's value and applies FormGetGridScrLineResult
			// to it.
			return env.lookupVariable(SymbolCatalog.FormGetGridScrLineResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(Compound.nil), null, globals);
		}
		
		public AbstractedFlowable InvokeUnaryFallback(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IntegerKey).apply(Compound.nil, null, globals);
		}
		
		override public AbstractedFlowable apply(Compound args, AbstractedFlowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			AbstractedFlowable retorno = null;
			AbstractedFlowable es1 = null;
			
			switch (this.closureid)
			{
				
				case 0 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeUnaryFallback(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
				
				case 1 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeUnaryForm(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
			}
			// A non-empty args list leaves es1 as the empty stream, which routes the call here.
			if (es1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retorno = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retorno;
		}

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new Zenletia.VBUpgrade.soltaRix.UnaryFormClosure(this.closureid, env, null));
        }
	}
	
	/// <summary>
	/// The only closure here that passes three arguments and whose fallback uses BooleanKey instead
	/// of IntegerKey.
	/// </summary>
	[Serializable]
	public class TernaryFormClosure : ClosureAtom
	{
		public int closureid = 0;
		public TernaryFormClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public AbstractedFlowable InvokeTernaryForm(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list keeps the order Grid, I, J; if match bound g, 2 and 5, the list is
			// (g 2 5) and is passed to FormGridCellTouchedResult.
			return env.lookupVariable(SymbolCatalog.FormGridCellTouchedResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.I).crossCons(env.lookupVariable(SymbolCatalog.J).crossCons(Compound.nil))), null, globals);
		}
		
		public AbstractedFlowable InvokeTernaryFallback(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ExpressionType for this form comes from BooleanKey, matching the RLogicExpression
			// type set by TernaryFormConstructor.
			return env.lookupVariable(SymbolCatalog.BooleanKey).apply(Compound.nil, null, globals);
		}
		
		override public AbstractedFlowable apply(Compound args, AbstractedFlowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			AbstractedFlowable retorno = null;
			AbstractedFlowable es1 = null;
			
			switch (this.closureid)
			{
				
				case 0 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeTernaryFallback(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
				
				case 1 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeTernaryForm(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
			}
			// The same extra-argument outcome as the other closures: empty stream, the symbol
			// itself, or an exception.
			if (es1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retorno = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retorno;
		}

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new Zenletia.VBUpgrade.soltaRix.TernaryFormClosure(this.closureid, env, null));
        }
	}
	
	/// <summary>
	/// Registers the row-count form under FormGetGridRowCount with an RIntegerExpression result.
	/// </summary>
	[Serializable]
	public class IndexedUnaryConstructor : TypeConstructor
	{
		public static AbstractedFlowable DefineIndexedForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new IndexedUnaryConstructor(env, globals)) ;
		}
		
		override public void  execbody(Environment env, Globals globals)
		{
			// Methods are added only once per environment; an initialized env is left unchanged.
			if ( ! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new IndexedUnaryClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new IndexedUnaryClosure(1, env, globals));
			}
		}
		
		override public AbstractedFlowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aux = PairFrame.nil;
			
			// Exactly one argument is required: nil fails the first test and (g h) fails the cdr
			// test.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			aux = aux.addBinding( new Binding(SymbolCatalog.Grid, exp.car));
			
			return aux;
		}
		
		public IndexedUnaryConstructor(Environment e, Globals g):base(SymbolCatalog.FormGetGridRowCount)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RIntegerExpression;
			// Binds RIntegerExpression in e to this constructor, the same name the other
			// integer-form constructors bind.
			e.defineVariable(SymbolCatalog.RIntegerExpression, this);
		}
	}
	
	[Serializable]
	public class UnaryFormConstructor : TypeConstructor
	{
		public static AbstractedFlowable DefineUnaryForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new UnaryFormConstructor(env, globals)) ;
		}
		
		override public void  execbody(Environment env, Globals globals)
		{
			if ( ! env.IsInitialized())
			{
				// The closures take the execbody env, so their later Grid lookups resolve there.
				env.defineMethod(SymbolCatalog.ExpressionType, new UnaryFormClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new UnaryFormClosure(1, env, globals));
			}
		}
		
		override public AbstractedFlowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aux = PairFrame.nil;
			
			// For (g) the frame binds Grid to g; anything longer or empty yields the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			aux = aux.addBinding( new Binding(SymbolCatalog.Grid, exp.car));
			
			return aux;
		}
		
		public UnaryFormConstructor(Environment e, Globals g):base(SymbolCatalog.FormGetGridScrLine)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RIntegerExpression;
			e.defineVariable(SymbolCatalog.RIntegerExpression, this);
		}
	}
	
	[Serializable]
	public class TernaryFormConstructor : TypeConstructor
	{
		public static AbstractedFlowable DefineTernaryForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new TernaryFormConstructor(env, globals)) ;
		}
		
		override public void  execbody(Environment env, Globals globals)
		{
			if ( ! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new TernaryFormClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new TernaryFormClosure(1, env, globals));
			}
		}
		
		override public AbstractedFlowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aux = PairFrame.nil;
			
			// Only a three-element list matches; two or four arguments yield the empty stream.
			if (!( exp.Length() == 3))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			aux = aux.addBinding( new Binding(SymbolCatalog.Grid, exp.car));
			exp = exp.cdr;
			aux = aux.addBinding( new Binding(SymbolCatalog.I, exp.car));
			exp = exp.cdr;
			aux = aux.addBinding( new Binding(SymbolCatalog.J, exp.car));
			exp = exp.cdr;
			
			return aux;
		}
		
		public TernaryFormConstructor(Environment e, Globals g):base(SymbolCatalog.FormGridCellTouched)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RLogicExpression;
			// This form registers under RLogicExpression, the result type of a boolean form.
			e.defineVariable(SymbolCatalog.RLogicExpression, this);
		}
	}
	
	[Serializable]
	public class SingleOperandConstructor : TypeConstructor
	{
		public static AbstractedFlowable DefineSingleOperandForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleOperandConstructor(env, globals)) ;
		}
		
		/// <summary>
		/// Installs EmptyArgsClosure instances instead of a dedicated closure class, using the same
		/// id 0 and id 1 split.
		/// </summary>
		override public void  execbody(Environment env, Globals globals)
		{
			if ( ! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new EmptyArgsClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new EmptyArgsClosure(1, env, globals));
			}
		}
		
		override public AbstractedFlowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aux = PairFrame.nil;
			
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The single argument is bound to Field rather than Grid, so the installed closures
			// must look up Field.
			aux = aux.addBinding( new Binding(SymbolCatalog.Field, exp.car));
			
			return aux;
		}
		
		/// <summary>
		/// Named FormIsCurrentField and typed RLogicExpression; the constructor also binds
		/// RLogicExpression in e to this instance.
		/// </summary>
		public SingleOperandConstructor(Environment e, Globals g):base(SymbolCatalog.FormIsCurrentField)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RLogicExpression;
			e.defineVariable(SymbolCatalog.RLogicExpression, this);
		}
	}
}
