/*
 * Defines Kablok type constructors, each paired with a closure class whose numbered bodies act as
 * that type's LPrint and ResTo methods. A constructor binds itself in the environment it is built
 * with. Its match splits an argument compound into named bindings, or returns
 * KStream.theEmptyStream when the length is wrong. Its execbody installs the methods into an
 * environment that is not yet initialized. A closure's apply picks a body by closureid and runs it
 * only for an empty argument list; otherwise it falls back on its exp argument. Each body either
 * reads names that a constructor's match binds and forwards them to an arrow closure looked up by
 * name, or returns a fixed keyword atom.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Matches a two-element compound into Element and TypeName, and binds itself under Identifier
	/// rather than RescueVbStatement, unlike the other four constructors here.
	/// </summary>
	[System.Serializable()]
	 public class ConsConstructor: TypeConstructor 
	{
		/// <summary>
		/// The constructor also binds the new instance under Identifier in the same env, so one
		/// call makes two bindings to one object.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new ConsConstructor(env, globals));
		}
    
		/// <summary>
		/// The IsInitialized guard keeps methods from being added to an environment that is already
		/// initialized; LPrint gets body 0 and ResTo body 1.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				 env.defineMethod(VbSyntaxSymbols.LPrint, new SingleCaseClosure(0, env, globals));
				 env.defineMethod(VbSyntaxSymbols.ResTo, new SingleCaseClosure(1, env, globals));
			}
		}
		/// <summary>
		/// base receives ForElem, while type is set to Identifier. The env and globals kept here
		/// are the creating ones, not those later passed to execbody or match.
		/// </summary>
		public ConsConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.ForElem)
		{
			 env = e;
			 globals = g;
			 type = VbSyntaxSymbols.Identifier;
			 e.defineVariable(VbSyntaxSymbols.Identifier, this);
		}
     
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame t;
			t = PairFrame.nil;
			// Only length 2 matches: for (a b) the frame binds Element to a and TypeName to b,
			// while (a) or (a b c) yields the empty stream, the same no-match value the closures'
			// apply tests for.
			switch (exp.Length())
			{
				case 2:
					t = t.addBinding(new Binding(VbSyntaxSymbols.Element, exp.car));
					exp = exp.cdr;
					t = t.addBinding(new Binding(VbSyntaxSymbols.TypeName, exp.car));
					exp = exp.cdr;
					return t;
				default:
					return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Closure installed by TwoArgConstructor as its ResTo method, with a single body, id 0.
	/// </summary>
	[System.Serializable()]
	 public class ComposeClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply. Only 0 has a case, so any other id leaves t and result null
		/// and apply returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		public Flowable Evaluate(Environment env, Globals globals)
		{
			 // Applies the closure bound to WithArrow to a list nested from Obj and StatementName,
			 // the names TwoArgConstructor.match binds, passing null as exp. The cast throws
			 // InvalidCastException if that binding is not a ClosureAtom.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.WithArrow)).apply(env.lookupVariable(VbSyntaxSymbols.Obj).crossCons(env.lookupVariable(VbSyntaxSymbols.StatementName).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// globals is not stored and only env reaches the base, which is why getcopy can pass null.
		/// </summary>
		public ComposeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			 closureid = cid;
		}
		/// <summary>
		/// A body runs only when args is Compound.nil; any argument makes t the empty stream and
		/// hands the call to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result;
			Flowable t;
			result = null;
			t = null;
			switch (closureid)
			{
				case 0:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						// The body runs in the captured env adjoined with the frame at the head of
						// PairFrame.nil, not in the caller's environment.
						result = Evaluate(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
			}
			// CallXOperator is tested before the general SymbolAtom check, so it is not passed
			// back like other symbols. With args (x): exp CallXOperator gives the empty stream,
			// another symbol is returned unchanged, and null or a compound throws
			// OutOfTheLanguageException.
			if ((t == KStream.theEmptyStream))         
			{
				if ((exp == VbSyntaxSymbols.CallXOperator))                     
				{
					result = KStream.theEmptyStream;
				} 
				else if ((exp is SymbolAtom))                     
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;  
		}
		/// <summary>
		/// The copy keeps the same id but binds to the given env; passing null globals loses
		/// nothing because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ComposeClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Binds Obj and StatementName from a two-element compound and installs only a ResTo method,
	/// ComposeClosure body 0; it defines no LPrint.
	/// </summary>
	[System.Serializable()]
	 public class TwoArgConstructor: TypeConstructor 
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new TwoArgConstructor(env, globals));
		}
    
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				 env.defineMethod(VbSyntaxSymbols.ResTo, new ComposeClosure(0, env, globals));
			}
		}
		/// <summary>
		/// Registered under RescueVbStatement with WithFunctor-style base symbol With; three other
		/// constructors here use the same registration name.
		/// </summary>
		public TwoArgConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.With)
		{
			 env = e;
			 globals = g;
			 type = VbSyntaxSymbols.RescueVbStatement;
			 e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
     
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame t;
			t = PairFrame.nil;
			switch (exp.Length())
			{
				// For (o s) the frame binds Obj to o and StatementName to s, which are the names
				// ComposeClosure.Evaluate later reads; any other length gives the empty stream.
				case 2:
					t = t.addBinding(new Binding(VbSyntaxSymbols.Obj, exp.car));
					exp = exp.cdr;
					t = t.addBinding(new Binding(VbSyntaxSymbols.StatementName, exp.car));
					exp = exp.cdr;
					return t;
				default:
					return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Ids run opposite to method order: PairConstructor installs id 0 as LPrint, which runs
	/// InvokeSecond, and id 1 as ResTo, which runs InvokeFirst.
	/// </summary>
	[System.Serializable()]
	 public class DispatchClosure: ClosureAtom
	{
		public int closureid = 0;
		public Flowable InvokeFirst(Environment env, Globals globals)
		{
			 // Forwards Ident and DateValue, both bound by PairConstructor.match, to the
			 // VbSetDateTimeArrow closure, passing null as exp.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.VbSetDateTimeArrow)).apply(env.lookupVariable(VbSyntaxSymbols.Ident).crossCons(env.lookupVariable(VbSyntaxSymbols.DateValue).crossCons(Compound.nil)), null, globals);
		}
		public Flowable InvokeSecond(Environment env, Globals globals)
		{
			 // Builds the argument list with the fixed SetAtom first and the bound Ident second,
			 // then applies the StringAppend closure.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.StringAppend)).apply(((Sexp) VisualBasicKeywordAtoms.SetAtom).crossCons(env.lookupVariable(VbSyntaxSymbols.Ident).crossCons(Compound.nil)), null, globals);
		}
		public DispatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			 closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result;
			Flowable t;
			result = null;
			t = null;
			switch (closureid)
			{
				case 1:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = InvokeFirst(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = InvokeSecond(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
			}
			// Same fallback as ComposeClosure.apply: CallXOperator yields the empty stream, other
			// symbols come back as is, anything else throws.
			if ((t == KStream.theEmptyStream))         
			{
				if ((exp == VbSyntaxSymbols.CallXOperator))                     
				{
					result = KStream.theEmptyStream;
				} 
				else if ((exp is SymbolAtom))                     
				{
					result = exp;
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
			return new DispatchClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Matches a two-element compound into Ident and DateValue and installs DispatchClosure bodies
	/// as LPrint and ResTo.
	/// </summary>
	[System.Serializable()]
	 public class PairConstructor: TypeConstructor 
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new PairConstructor(env, globals));
		}
    
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				 env.defineMethod(VbSyntaxSymbols.LPrint, new DispatchClosure(0, env, globals));
				 env.defineMethod(VbSyntaxSymbols.ResTo, new DispatchClosure(1, env, globals));
			}
		}
		public PairConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbSetDateTime)
		{
			 env = e;
			 globals = g;
			 type = VbSyntaxSymbols.RescueVbStatement;
			 e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
     
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame t;
			t = PairFrame.nil;
			switch (exp.Length())
			{
				// For (i d) Ident is bound to i and DateValue to d; one or three elements give the
				// empty stream.
				case 2:
					t = t.addBinding(new Binding(VbSyntaxSymbols.Ident, exp.car));
					exp = exp.cdr;
					t = t.addBinding(new Binding(VbSyntaxSymbols.DateValue, exp.car));
					exp = exp.cdr;
					return t;
				default:
					return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Id 0, installed as LPrint, returns HandleExceptionIdAtom without reading env; id 1,
	/// installed as ResTo, forwards the bound Id to VbHandleExceptionArrow.
	/// </summary>
	[System.Serializable()]
	 public class ConstantClosure: ClosureAtom
	{
		public int closureid = 0;
		public Flowable InvokeFirst(Environment env, Globals globals)
		{
			 // Passes a one-element list holding Id, the single name SingleArgConstructor.match
			 // binds.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.VbHandleExceptionArrow)).apply(env.lookupVariable(VbSyntaxSymbols.Id).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Ignores both parameters, so the adjoined environment built in apply is unused on this
		/// path.
		/// </summary>
		public Flowable GetConstant(Environment env, Globals globals)
		{
			 return VisualBasicKeywordAtoms.HandleExceptionIdAtom;
		}
		public ConstantClosure(int cid, Environment env, Globals globals) : base(env)
		{
			 closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result;
			Flowable t;
			result = null;
			t = null;
			switch (closureid)
			{
				case 1:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = InvokeFirst(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = GetConstant(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
			}
			if ((t == KStream.theEmptyStream))         
			{
				if ((exp == VbSyntaxSymbols.CallXOperator))                     
				{
					result = KStream.theEmptyStream;
				} 
				else if ((exp is SymbolAtom))                     
				{
					result = exp;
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
			return new ConstantClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Matches exactly one element into Id, with ConstantClosure bodies as LPrint and ResTo.
	/// </summary>
	[System.Serializable()]
	 public class SingleArgConstructor: TypeConstructor 
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new SingleArgConstructor(env, globals));
		}
    
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				 env.defineMethod(VbSyntaxSymbols.LPrint, new ConstantClosure(0, env, globals));
				 env.defineMethod(VbSyntaxSymbols.ResTo, new ConstantClosure(1, env, globals));
			}
		}
		public SingleArgConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbHandleException)
		{
			 env = e;
			 globals = g;
			 type = VbSyntaxSymbols.RescueVbStatement;
			 e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
     
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame t;
			t = PairFrame.nil;
			// True only for exactly one element, when exp is not nil and its cdr is nil. For (e),
			// Id is bound to e; () and (e f) give the empty stream.
			if ((!(exp == Compound.nil || exp.cdr != Compound.nil)))     
			{
				t = t.addBinding(new Binding(VbSyntaxSymbols.Id, exp.car));
				return t;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same shape as ConstantClosure: id 0 returns GotoAtom, and id 1 forwards Line to the
	/// VbGotoArrow closure.
	/// </summary>
	[System.Serializable()]
	 public class DelegateClosure: ClosureAtom
	{
		public int closureid = 0;
		public Flowable InvokeFirst(Environment env, Globals globals)
		{
			 // Reads Line, the name SingleValueConstructor.match binds.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.VbGotoArrow)).apply(env.lookupVariable(VbSyntaxSymbols.Line).crossCons(Compound.nil), null, globals);
		}
		public Flowable GetConstant(Environment env, Globals globals)
		{
			 return VisualBasicKeywordAtoms.GotoAtom;
		}
		public DelegateClosure(int cid, Environment env, Globals globals) : base(env)
		{
			 closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result;
			Flowable t;
			result = null;
			t = null;
			switch (closureid)
			{
				case 1:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = InvokeFirst(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = GetConstant(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
			}
			if ((t == KStream.theEmptyStream))         
			{
				if ((exp == VbSyntaxSymbols.CallXOperator))                     
				{
					result = KStream.theEmptyStream;
				} 
				else if ((exp is SymbolAtom))                     
				{
					result = exp;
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
			return new DelegateClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Matches a one-element compound into Line and installs DelegateClosure bodies, id 0 as LPrint
	/// and id 1 as ResTo.
	/// </summary>
	[System.Serializable()]
	 public class SingleValueConstructor: TypeConstructor 
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new SingleValueConstructor(env, globals));
		}
    
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				 env.defineMethod(VbSyntaxSymbols.LPrint, new DelegateClosure(0, env, globals));
				 env.defineMethod(VbSyntaxSymbols.ResTo, new DelegateClosure(1, env, globals));
			}
		}
		public SingleValueConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbGoto)
		{
			 env = e;
			 globals = g;
			 type = VbSyntaxSymbols.RescueVbStatement;
			 e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
     
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame t;
			t = PairFrame.nil;
			// Same one-element test as SingleArgConstructor.match: (n) binds Line to n, and any
			// other length gives the empty stream.
			if ((!(exp == Compound.nil || exp.cdr != Compound.nil)))     
			{
				t = t.addBinding(new Binding(VbSyntaxSymbols.Line, exp.car));
				return t;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Id 0 returns GoSubAtom, and id 1 forwards Line to the VbGosubArrow closure. The fallback for
	/// non-empty args matches the other closures.
	/// </summary>
	[System.Serializable()]
	 public class ValueClosure: ClosureAtom
	{
		public int closureid = 0;
		public Flowable InvokeFirst(Environment env, Globals globals)
		{
			 // Line must be bound in the captured env or in the adjoined frame for this lookup to
			 // find it.
			 return ((ClosureAtom) env.lookupVariable(VbSyntaxSymbols.VbGosubArrow)).apply(env.lookupVariable(VbSyntaxSymbols.Line).crossCons(Compound.nil), null, globals);
		}
		public Flowable GetValue(Environment env, Globals globals)
		{
			 return VisualBasicKeywordAtoms.GoSubAtom;
		}
		public ValueClosure(int cid, Environment env, Globals globals) : base(env)
		{
			 closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result;
			Flowable t;
			result = null;
			t = null;
			switch (closureid)
			{
				case 1:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = InvokeFirst(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil)) 
					{
						t = PairFrame.nil;
						result = GetValue(env.adjoin((Frame)t.getHead()), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
			}
			if ((t == KStream.theEmptyStream))         
			{
				if ((exp == VbSyntaxSymbols.CallXOperator))                     
				{
					result = KStream.theEmptyStream;
				} 
				else if ((exp is SymbolAtom))                     
				{
					result = exp;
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
			return new ValueClosure(closureid, env, null);
		}
	}
}
