/*
 * Defines a grid-reading form as a type constructor paired with one closure class.
 * AliasedUnaryConstructor.match accepts exactly one argument and binds it to Grid. execbody then
 * installs two closures on an uninitialized environment: id 0 under ExpressionType and id 1 under
 * ResTo. Called with no arguments, id 1 applies FormGetGridIndexJResult to Grid's value, so that
 * binding must be visible from the closure's environment.
 */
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
	
	[Serializable]
	public class AliasedUnaryClosure : ClosureAtom
	{
		/// <summary>
		/// 0 selects InvokeAliasedFallback and 1 selects InvokeAliasedForm in apply.
		/// </summary>
		public int closureid = 0;
		public AliasedUnaryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Wraps Grid's current value in a one-element list, for example (g), and applies the
		/// function bound to FormGetGridIndexJResult to it with a null expression.
		/// </summary>
		public AbstractedFlowable InvokeAliasedForm(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormGetGridIndexJResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(Compound.nil), null, globals);
		}
		
		public AbstractedFlowable InvokeAliasedFallback(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
					// Neither id takes arguments, so a non-empty args list is treated as a failed
					// match and handled after the switch.
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						// The frame adjoined on top of the inherited env comes from PairFrame.nil,
						// so no bindings are added before the helper runs.
						retorno = InvokeAliasedFallback(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
				
				case 1 :  
					if (args != Compound.nil)
						es1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						es1 = PairFrame.nil;
						retorno = InvokeAliasedForm(env.adjoin((Frame) es1.getHead()), globals); 
					}
					break;
			}
			// A call with extra arguments returns the empty stream if exp is CallxOperator, or exp
			// itself if it is another symbol; any other exp raises OutOfTheLanguageException.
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
        /// Keeps the closureid but binds the copy to the given env; globals is unused by the
        /// constructor, so null is passed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new Zenletia.VBUpgrade.soltaRix.AliasedUnaryClosure(this.closureid, env, null));
        }
	}
	
	[Serializable]
	public class AliasedUnaryConstructor : TypeConstructor
	{
		public static AbstractedFlowable DefineAliasedForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new AliasedUnaryConstructor(env, globals)) ;
		}
		
		override public void  execbody(Environment env, Globals globals)
		{
			if ( ! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new AliasedUnaryClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new AliasedUnaryClosure(1, env, globals));
			}
		}
		
		override public AbstractedFlowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aux = PairFrame.nil;
			
			// For (g) this returns a frame binding Grid to g; nil or (g h) yield the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			aux = aux.addBinding( new Binding(SymbolCatalog.Grid, exp.car));
			
			return aux;
		}
		
		public AliasedUnaryConstructor(Environment e, Globals g):base(SymbolCatalog.FormGetGridIndexJ)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RIntegerExpression;
			// The constructor also binds RIntegerExpression in e to this instance.
			e.defineVariable(SymbolCatalog.RIntegerExpression, this);
		}
	}
}
