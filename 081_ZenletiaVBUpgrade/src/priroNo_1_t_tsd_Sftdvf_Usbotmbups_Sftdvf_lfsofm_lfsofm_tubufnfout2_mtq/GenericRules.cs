/*
 * Defines four type constructors for the Kablok runtime, each paired with a closure class; the
 * pairs differ only in the symbols they look up and register. Building a constructor binds its
 * type symbol to itself, and DefineIn then binds the given functor as well. Its match wraps the
 * matched compound in a SegmentAtom and binds it to Parametros in a fresh frame. Its execbody, on
 * an environment not yet initialized, installs two closures as the ExpressionType and ResTo
 * methods. Closure id 0 applies a fixed value to an empty argument list, and id 1 applies a result
 * function to the Parametros value; each runs only when called with no arguments.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{

	/// <summary>
	/// Closure installed by SegmentPatternConstructor.execbody. The closureid chooses its role: 0
	/// serves the ExpressionType method and 1 serves the ResTo method. Apart from closureid, it
	/// keeps only what the ClosureAtom base keeps from the environment it is given.
	/// </summary>
	[Serializable()]
	public class SegmentPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Used by closure id 1. It looks up StringRtrimResult in env and applies it, with a null
		/// request expression, to the Parametros value cross-appended with the empty compound. The
		/// environment must therefore already bind both StringRtrimResult and Parametros.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringRtrimResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Used by closure id 0. It applies the StringKeyword value to an empty argument list with
		/// a null request expression and returns whatever that yields. Unlike ApplyWithSegment, it
		/// reads no Parametros binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Chooses the branch taken in apply. Only the constructor sets it, and getcopy passes it
		/// on, so a copied closure keeps the same role.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are kept, env through the ClosureAtom base; the globals argument is not
		/// stored anywhere, which is why getcopy can pass null for it.
		/// </summary>
		public SegmentPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. A closureid other than 0 or 1 matches no case, so neither
		/// helper runs and result keeps its initial null. The exp argument matters only on the
		/// fallback path after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			
			// Holds null until a case or the fallback assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Serves as a marker: PairFrame.nil means a helper ran, and theEmptyStream means args
			// was non-empty and the fallback must decide.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			
			
			switch (closureid)
			{
				
				case 1: 
					// The method takes no arguments: an empty list computes the result, any other
					// list leaves tmp as the empty stream and defers to the fallback after the switch.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						// Setting tmp to PairFrame.nil instead of theEmptyStream marks the call as
						// handled, so the fallback check after the switch leaves result alone.
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// ApplyWithSegment runs in the environment that env.adjoin returns for the
						// head of that frame, and its value becomes the method's result.
						result = ApplyWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Mirrors case 1 but calls ApplyEmpty, so the ExpressionType method also accepts
				// only an empty argument list.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The value that StringKeyword yields is returned directly as the answer
						// to ExpressionType.
						result = ApplyEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			
			// This is reached only when args was not nil in case 0 or 1. The request expression then
			// decides the outcome: the call operator gives an empty stream, any other symbol comes
			// back unchanged, and anything else raises an error.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				
				if (exp == KablokSymbols.CallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					result = exp;
				}
				else
				{
					
					// Any request expression that is neither the call operator nor a SymbolAtom is
					// rejected here, and the exception carries that expression.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Rebuilds the closure over the given environment with the same closureid. Globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			
			return new SegmentPatternClosure(closureid, env, null);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Type constructor named by StringRtrim with type RStringExpression. It installs two
	/// SegmentPatternClosure instances as its methods.
	/// </summary>
	[Serializable()]
	public class SegmentPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Building the constructor already binds RStringExpression in env. This method then also
		/// binds functor to the same object and returns what defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineIn(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternConstructor(env, globals));
		}
		
		/// <summary>
		/// Installs the methods only on an environment that is not yet initialized; once
		/// IsInitialized reports true, calling execbody again defines nothing.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			if (!env.IsInitialized())
			{
				
				
				// Closure id 0 answers ExpressionType through ApplyEmpty.
				env.defineMethod(KablokSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternClosure(0, env, globals));
				// Closure id 1 answers ResTo through ApplyWithSegment, which reads Parametros, the
				// same name that BindSegment binds.
				env.defineMethod(KablokSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternClosure(1, env, globals));
			}
		}
		
		/// <summary>
		/// Performs no structural test on exp and always returns the frame built by BindSegment, so
		/// no path here rejects a compound.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Every match starts from PairFrame.nil, so no bindings from an earlier match carry
			// over.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps exp, together with Compound.nil, in a SegmentAtom and returns cframe extended with
		/// a Parametros binding to it. For a matched compound (a b), the returned frame binds
		/// Parametros to a SegmentAtom holding (a b) and Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
		/// <summary>
		/// Passes StringRtrim to the TypeConstructor base and stores e and g in the inherited
		/// fields. It then sets the type to RStringExpression and binds that symbol to this object
		/// in e, so constructing one changes e.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(KablokSymbols.StringRtrim)
		{
			
			
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
			
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Closure for SegmentPatternTailConstructor. Its dispatch matches SegmentPatternClosure,
	/// except that id 1 applies StringRpadResult instead of StringRtrimResult.
	/// </summary>
	[Serializable()]
	public class SegmentPatternTailClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Looks up StringRpadResult and applies it to the Parametros value cross-appended with
		/// Compound.nil, passing a null request expression; env must bind both symbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringRpadResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Applies StringKeyword to an empty argument list, the same value that
		/// SegmentPatternClosure id 0 uses, so both constructors give the same ExpressionType
		/// answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// A value of 0 selects ApplyEmpty and 1 selects ApplyWithSegment; getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		
		public SegmentPatternTailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Only an empty args list reaches a helper. For example, id 1 with args nil returns
		/// whatever the StringRpadResult value yields. Id 1 with a non-empty list and a symbol as
		/// exp returns that symbol unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			
			
			switch (closureid)
			{
				
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						// PairFrame.nil marks the call as handled, so the fallback check is
						// skipped.
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Same as case 1, but answers through ApplyEmpty.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			
			// This is reached only with non-empty args. The call operator gives an empty stream,
			// another symbol is returned as is, and anything else throws.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				
				if (exp == KablokSymbols.CallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					result = exp;
				}
				else
				{
					
					// Reached when exp is neither the call operator nor a SymbolAtom.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid and takes the new environment; null is passed for globals,
		/// which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			
			return new SegmentPatternTailClosure(closureid, env, null);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Type constructor named by StringRpad. It is also typed RStringExpression, so it binds the
	/// same type symbol as SegmentPatternConstructor in the environment where it is built.
	/// </summary>
	[Serializable()]
	public class SegmentPatternTailConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Constructs the object, which binds RStringExpression in env, then binds functor to it
		/// and returns the defineVariable result.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineIn(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternTailConstructor(env, globals));
		}
		
		/// <summary>
		/// Defines ExpressionType and ResTo only while env is not initialized; on an initialized
		/// environment it does nothing.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			if (!env.IsInitialized())
			{
				
				
				// Id 0 answers ExpressionType with the StringKeyword value.
				env.defineMethod(KablokSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternTailClosure(0, env, globals));
				// Id 1 answers ResTo by applying StringRpadResult to Parametros.
				env.defineMethod(KablokSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternTailClosure(1, env, globals));
			}
		}
		
		/// <summary>
		/// Starts from an empty frame and accepts any compound, returning the frame that binds
		/// Parametros.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns cframe extended with Parametros bound to a SegmentAtom of exp and Compound.nil;
		/// ResTo later reads this binding through ApplyWithSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
		/// <summary>
		/// Uses StringRpad as the base name, stores e and g in the inherited fields, and makes this
		/// object the RStringExpression binding in e.
		/// </summary>
		public SegmentPatternTailConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(KablokSymbols.StringRpad)
		{
			
			
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
			
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Closure for SegmentPatternHeadConstructor. Id 1 applies StringPositionResult, and id 0
	/// applies BooleanType instead of StringKeyword.
	/// </summary>
	[Serializable()]
	public class SegmentPatternHeadClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Applies the StringPositionResult value to the Parametros value cross-appended with
		/// Compound.nil, with a null request expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringPositionResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Answers ExpressionType with whatever BooleanType yields for an empty argument list,
		/// matching this constructor's RLogicExpression type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.BooleanType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Selects between ApplyEmpty (0) and ApplyWithSegment (1); getcopy keeps it.
		/// </summary>
		public int closureid = 0;
		
		public SegmentPatternHeadClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatch is the same as in the other closures. Non-empty args fall through to the
		/// request-expression check, and an unknown closureid leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			
			
			switch (closureid)
			{
				
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						// Marks the call as handled so the fallback is not taken.
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Same guard as case 1, answered through ApplyEmpty.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			
			// This is reached only with non-empty args. The call operator gives an empty stream,
			// another symbol is returned as is, and anything else throws.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				
				if (exp == KablokSymbols.CallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					result = exp;
				}
				else
				{
					
					// Reached when exp is neither the call operator nor a SymbolAtom.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid and the new environment, and null globals is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			
			return new SegmentPatternHeadClosure(closureid, env, null);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Type constructor named by StringPosition with type RLogicExpression. It installs
	/// SegmentPatternHeadClosure instances as its methods.
	/// </summary>
	[Serializable()]
	public class SegmentPatternHeadConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Construction binds RLogicExpression in env; this method then also binds functor to the
		/// new object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineIn(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternHeadConstructor(env, globals));
		}
		
		/// <summary>
		/// Installs both methods only on an uninitialized environment, so repeated calls on an
		/// initialized one add nothing.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			if (!env.IsInitialized())
			{
				
				
				// Id 0 answers ExpressionType with the BooleanType value.
				env.defineMethod(KablokSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternHeadClosure(0, env, globals));
				// Id 1 answers ResTo through StringPositionResult applied to Parametros.
				env.defineMethod(KablokSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternHeadClosure(1, env, globals));
			}
		}
		
		/// <summary>
		/// No structural test is made; every compound yields a fresh frame with one Parametros
		/// binding.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds to cframe a Parametros binding to a SegmentAtom of exp and Compound.nil and returns
		/// the resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
		/// <summary>
		/// Uses StringPosition as the base name, sets the type to RLogicExpression and binds that
		/// symbol to this object in e.
		/// </summary>
		public SegmentPatternHeadConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(KablokSymbols.StringPosition)
		{
			
			
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RLogicExpression;
			e.defineVariable(KablokSymbols.RLogicExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
			
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Closure for SegmentPatternEndConstructor. Id 1 applies StringPositemResult, and id 0 applies
	/// ObjectType.
	/// </summary>
	[Serializable()]
	public class SegmentPatternEndClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Applies the StringPositemResult value to the Parametros value cross-appended with
		/// Compound.nil, passing a null request expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringPositemResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Answers ExpressionType with whatever ObjectType yields for an empty argument list, in
		/// line with the RObjectExpression type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.ObjectType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// A value of 0 selects ApplyEmpty and 1 selects ApplyWithSegment; getcopy keeps it.
		/// </summary>
		public int closureid = 0;
		
		public SegmentPatternEndClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Shares the dispatch of the other closures: empty args run a helper, and other args defer
		/// to the request-expression check.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			
			
			switch (closureid)
			{
				
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						// Marks the call as handled so the fallback leaves result alone.
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Same guard as case 1, answered through ApplyEmpty.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
					}
					else
					{
						
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			
			// This is reached only with non-empty args. The call operator gives an empty stream,
			// another symbol is returned as is, and anything else throws.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				
				if (exp == KablokSymbols.CallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					result = exp;
				}
				else
				{
					
					// Reached when exp is neither the call operator nor a SymbolAtom.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid and takes the new environment, with null for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			
			return new SegmentPatternEndClosure(closureid, env, null);
		}
	}
	
	
	
	
	
	/// <summary>
	/// Type constructor named by StringPositem with type RObjectExpression. It installs
	/// SegmentPatternEndClosure instances as its methods.
	/// </summary>
	[Serializable()]
	public class SegmentPatternEndConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Building the object binds RObjectExpression in env, and functor is then bound to it as
		/// well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineIn(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternEndConstructor(env, globals));
		}
		
		/// <summary>
		/// Installs ExpressionType and ResTo only when env is not yet initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			if (!env.IsInitialized())
			{
				
				
				// Id 0 answers ExpressionType with the ObjectType value.
				env.defineMethod(KablokSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternEndClosure(0, env, globals));
				// Id 1 answers ResTo through StringPositemResult applied to Parametros.
				env.defineMethod(KablokSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentPatternEndClosure(1, env, globals));
			}
		}
		
		/// <summary>
		/// Accepts any compound and returns a fresh frame that binds Parametros.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns cframe extended with Parametros bound to a SegmentAtom of exp and Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
		/// <summary>
		/// Uses StringPositem as the base name, sets the type to RObjectExpression and binds that
		/// symbol to this object in e.
		/// </summary>
		public SegmentPatternEndConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(KablokSymbols.StringPositem)
		{
			
			
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RObjectExpression;
			e.defineVariable(KablokSymbols.RObjectExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
			
		}
	}
}
