/*
 * Defines statement forms for the Kablok evaluator. Each TypeConstructor subclass checks the shape
 * of a call's argument list in match. On success it returns a frame that binds each argument to a
 * named symbol; on a mismatch it returns the empty stream. Its execbody installs a ResTo method, a
 * closure with id 0, on an environment not yet initialized. The closures shown here take no call
 * arguments: they read those bound symbols from their environment and pass the values as a list to
 * the procedure stored under the matching Result symbol.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix
{
    /// type constructor class code
    [System.Serializable]
	public class SingleArgConstructor: TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor, and the constructor also registers itself
		/// under RStatement in env, so one call makes two definitions.
		/// </summary>
		public static Flowable DefineSingleArg(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleArgConstructor(env, globals));
		}
				
		
		/// <summary>
		/// ResTo is defined only while env reports it is not initialized, so running this on an
		/// initialized environment leaves any existing method in place.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new SingleArgProcedure(0, env, globals));
			}
			
			return ;
		}
		
		/// <summary>
		/// Accepts exactly one argument: (w) yields a frame binding Window to w, while () and (a b)
		/// both give the empty stream, which signals no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Window, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// FormOpenWindow is passed to the base as this form's name; type and the extra definition
		/// in e both use RStatement.
		/// </summary>
		public SingleArgConstructor(Environment e, Globals g): base(SymbolCatalog.FormOpenWindow)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	[System.Serializable]
	public class PairProcedure: ClosureAtom
	{
		/// <summary>
		/// Reads FormProgName and FormFileName, the names PairConstructor2.match binds, and applies
		/// the FormOpenFormResult procedure to the list (progName fileName); nested crossCons onto
		/// Compound.nil builds the list in that order, and null is passed as the expression.
		/// </summary>
		public Flowable InvokeWithPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormOpenFormResult).apply(env.lookupVariable(SymbolCatalog.FormProgName).crossCons(env.lookupVariable(SymbolCatalog.FormFileName).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Selects which body apply runs; 0 is the only id with a case here.
		/// </summary>
		public int closureid = 0;
		public PairProcedure(int cid, Environment env, Globals globals): base(env)
		{
			 closureid = cid;
		}
		
		/// <summary>
		/// For id 0, an empty argument list runs InvokeWithPair in env adjoined with the head of
		/// PairFrame.nil rather than directly in env; any argument makes result2 the empty stream,
		/// meaning no match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
            Flowable result2 = null;
            switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result = InvokeWithPair(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
					break;
				
			}
			// On no match the result depends on exp: CallxOperator yields the empty stream, any
			// other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					return result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given env; globals can be null because the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairProcedure(closureid, env, null);
		}
	}
	[System.Serializable]
	public class PairConstructor2: TypeConstructor
	{
		/// <summary>
		/// Same two definitions as DefineSingleArg, for the FormOpenForm form.
		/// </summary>
		public static Flowable DefinePair(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairConstructor2(env, globals));
		}
				
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new PairProcedure(0, env, globals));
			}
			
			return ;
		}
		
		/// <summary>
		/// Requires exactly two arguments: (p f) binds FormProgName to p and FormFileName to f, the
		/// names InvokeWithPair looks up later; any other length gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.FormProgName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.FormFileName, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public PairConstructor2(Environment e, Globals g): base(SymbolCatalog.FormOpenForm)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	[System.Serializable]
	public class BinaryProcedure: ClosureAtom
	{
		/// <summary>
		/// Reads Window and OptionName, which BinaryConstructor.match binds, and applies the
		/// FormNextMenuOptionResult procedure to the list (window option).
		/// </summary>
		public Flowable InvokeWithBinary(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormNextMenuOptionResult).apply(env.lookupVariable(SymbolCatalog.Window).crossCons(env.lookupVariable(SymbolCatalog.OptionName).crossCons(Compound.nil)), null, globals);
		}
		public int closureid = 0;
		public BinaryProcedure(int cid, Environment env, Globals globals): base(env)
		{
			 closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and no-match fallback as PairProcedure.apply, differing only in calling
		/// InvokeWithBinary.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
            Flowable result2 = null;
            switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result = InvokeWithBinary(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
					break;
				
			}
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					return result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid and rebinds to env; globals is not kept by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new BinaryProcedure(closureid, env, null);
		}
	}
	[System.Serializable]
	public class BinaryConstructor: TypeConstructor
	{
		public static Flowable DefineBinary(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new BinaryConstructor(env, globals));
		}
				
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new BinaryProcedure(0, env, globals));
			}
			
			return ;
		}
		
		/// <summary>
		/// (w o) binds Window to w and OptionName to o in that order; Window is the same symbol
		/// SingleArgConstructor binds for its single argument.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Window, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.OptionName, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Registered as FormNextMenuOption and, like the other forms here, also under RStatement
		/// in e.
		/// </summary>
		public BinaryConstructor(Environment e, Globals g): base(SymbolCatalog.FormNextMenuOption)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	[System.Serializable]
	public class NullaryProcedure: ClosureAtom
	{
		/// <summary>
		/// Passes the one-element list holding the value of FieldName, which AtomConstructor.match
		/// binds, to the FormMoveToFieldResult procedure.
		/// </summary>
		public Flowable InvokeWithNothing(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormMoveToFieldResult).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals);
		}
		public int closureid = 0;
		public NullaryProcedure(int cid, Environment env, Globals globals): base(env)
		{
			 closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch as the other closures: only an empty argument list reaches
		/// InvokeWithNothing.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
            Flowable result2 = null;
            switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result = InvokeWithNothing(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
					break;
				
			}
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					return result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new NullaryProcedure(closureid, env, null);
		}
	}
	[System.Serializable]
	public class AtomConstructor: TypeConstructor
	{
		public static Flowable DefineAtom(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new AtomConstructor(env, globals));
		}
				
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Pairs this form with NullaryProcedure, whose body reads the FieldName bound by
				// match below.
				env.defineMethod(SymbolCatalog.ResTo, new NullaryProcedure(0, env, globals));
			}
			
			return ;
		}
		
		/// <summary>
		/// Exactly one argument is accepted: (f) binds FieldName to f; an empty or longer list
		/// gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.FieldName, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public AtomConstructor(Environment e, Globals g): base(SymbolCatalog.FormMoveToField)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	[System.Serializable]
	public class NullaryClosureProcedure: ClosureAtom
	{
		/// <summary>
		/// Passes the one-element list holding the value of Form, looked up through the closure's
		/// environment chain, to the FormMovePreviousFieldResult procedure.
		/// </summary>
		public Flowable InvokeWithEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormMovePreviousFieldResult).apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Compound.nil), null, globals);
		}
		public int closureid = 0;
		public NullaryClosureProcedure(int cid, Environment env, Globals globals): base(env)
		{
			 closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as the other closures, calling InvokeWithEmpty for an empty
		/// argument list.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
            Flowable result2 = null;
            switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result = InvokeWithEmpty(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
					break;
				
			}
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					return result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds a copy with the same closureid to env; null globals are ignored by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new NullaryClosureProcedure(closureid, env, null);
		}
	}
}
