/*
 * Defines statement forms for the Kablok runtime by pairing a TypeConstructor with a ClosureAtom:
 * selecting a window, selecting a form, scrolling a grid up or down, and saving an input font,
 * plus a closure for saving an input color. Each type's static Define binds a new instance under a
 * functor symbol, and its constructor also binds RStatement to that instance. The type's match
 * checks the shape of the argument list. On success it returns a Frame binding each argument to a
 * fixed symbol; on a mismatch it returns KStream.theEmptyStream. Its execbody installs closure 0
 * as the ResTo method when the environment reports it is not initialized, and that closure,
 * applied with no arguments, passes the values of those symbols to the matching ...Result
 * function.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.soltaRix
{
	/// <summary>
	/// Closure for the window-selection statement. It keeps the environment given to the base
	/// constructor as this.env and takes no call arguments of its own.
	/// </summary>
	[global::System.Serializable()]
	public class FormSetCurrentWindowClosure : ClosureAtom
	{
		
		/// <summary>
		/// Looks up the function bound to FormSetCurrentWindowResult and applies it to a
		/// one-element list holding WName's value, with a null expression; that call's result
		/// becomes the closure's result.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormSetCurrentWindowResult).apply(env.lookupVariable(SymbolCatalog.WName).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Chooses the branch in apply, and getcopy carries it over to copies; the type's execbody
		/// creates this closure with id 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is accepted but not stored.
		/// </summary>
		public FormSetCurrentWindowClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			// This local shadows the captured field, so the captured environment is reached as
			// this.env below; the local only records whether the call matched (a frame) or not
			// (the empty stream).
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				// An empty argument list matches: the head of the empty PairFrame is adjoined to
				// the captured environment and the body runs in the result. Any non-empty argument
				// list counts as a mismatch.
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			// Mismatch handling: the empty stream is returned when exp is the CallxOperator
			// symbol, any other symbol comes back unchanged, and a non-symbol exp raises
			// OutOfTheLanguageException.
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		/// <summary>
		/// Rebinds to a new environment but keeps closureid; globals can be null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormSetCurrentWindowClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type for the one-argument window-selection statement; its closure is installed by execbody.
	/// </summary>
	[global::System.Serializable()]
	public class FormSetCurrentWindowType : TypeConstructor
	{
		
		/// <summary>
		/// Builds the type against env and binds it under functor, returning whatever
		/// defineVariable returns.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new FormSetCurrentWindowType(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// ResTo is defined only while the environment reports it is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, (Flowable)new FormSetCurrentWindowClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			// Accepts exactly one argument: nil fails, and so does any list with a second element.
			// For (w), the frame binds WName to w; for () or (w x), the empty stream is returned.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				
				a = a.addBinding(new Binding(SymbolCatalog.WName, (Flowable)exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Besides setting the functor through the base constructor, this marks the type as
		/// RStatement and binds RStatement in e to this instance.
		/// </summary>
		public FormSetCurrentWindowType(Environment e, Globals g) : base(SymbolCatalog.FormSetCurrentWindow)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure for the form-selection statement, with the same control flow as the window closure.
	/// </summary>
	[global::System.Serializable()]
	public class FormSetCurrentFormClosure : ClosureAtom
	{
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Passes a one-element list holding FormName's value to the function bound to
			// FormSetCurrentFormResult.
			return env.lookupVariable(SymbolCatalog.FormSetCurrentFormResult).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		public FormSetCurrentFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				// No arguments runs the body in the captured environment; any argument marks a
				// mismatch for the exp handling below.
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		/// <summary>
		/// Copies keep closureid and take the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormSetCurrentFormClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type for the one-argument form-selection statement.
	/// </summary>
	[global::System.Serializable()]
	public class FormSetCurrentFormType : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new FormSetCurrentFormType(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, (Flowable)new FormSetCurrentFormClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			// Same one-argument check as the window type. For (f), FormName is bound to f.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				
				a = a.addBinding(new Binding(SymbolCatalog.FormName, (Flowable)exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Registers itself as RStatement in e, like the other types here.
		/// </summary>
		public FormSetCurrentFormType(Environment e, Globals g) : base(SymbolCatalog.FormSetCurrentForm)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure for scrolling a grid up; it reads two bound values instead of one.
	/// </summary>
	[global::System.Serializable()]
	public class FormScrollGridUpClosure : ClosureAtom
	{
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Builds a two-element list by chaining crossCons, with Grid's value first and Count's
			// second, then applies FormScrollGridUpResult to it.
			return env.lookupVariable(SymbolCatalog.FormScrollGridUpResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.Count).crossCons(Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public FormScrollGridUpClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				// Only an empty argument list runs the body.
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormScrollGridUpClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type for the two-argument scroll-up statement.
	/// </summary>
	[global::System.Serializable()]
	public class FormScrollGridUpType : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new FormScrollGridUpType(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, (Flowable)new FormScrollGridUpClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			// Requires exactly two arguments. For (g 3), Grid is bound to g, exp steps to its cdr,
			// and Count is bound to 3. Both (g) and (g 3 x) yield the empty stream.
			if ((exp.Length() == 2))
			{
				
				a = a.addBinding(new Binding(SymbolCatalog.Grid, (Flowable)exp.car));
				exp = exp.cdr;
				a = a.addBinding(new Binding(SymbolCatalog.Count, (Flowable)exp.car));
				exp = exp.cdr;
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public FormScrollGridUpType(Environment e, Globals g) : base(SymbolCatalog.FormScrollGridUp)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure for scrolling a grid down, mirroring the scroll-up closure.
	/// </summary>
	[global::System.Serializable()]
	public class FormScrollGridDownClosure : ClosureAtom
	{
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Same argument order as scroll up (Grid, then Count), but the call goes to
			// FormScrollGridDownResult.
			return env.lookupVariable(SymbolCatalog.FormScrollGridDownResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.Count).crossCons(Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public FormScrollGridDownClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			// Mismatch handling follows the same three cases as the other closures.
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormScrollGridDownClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type for the two-argument scroll-down statement.
	/// </summary>
	[global::System.Serializable()]
	public class FormScrollGridDownType : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new FormScrollGridDownType(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, (Flowable)new FormScrollGridDownClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			// Two-argument match identical to scroll up, binding Grid and then Count.
			if ((exp.Length() == 2))
			{
				
				a = a.addBinding(new Binding(SymbolCatalog.Grid, (Flowable)exp.car));
				exp = exp.cdr;
				a = a.addBinding(new Binding(SymbolCatalog.Count, (Flowable)exp.car));
				exp = exp.cdr;
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public FormScrollGridDownType(Environment e, Globals g) : base(SymbolCatalog.FormScrollGridDown)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure for saving an input font, reading a window path and a font.
	/// </summary>
	[global::System.Serializable()]
	public class FormSaveInputFontClosure : ClosureAtom
	{
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Passes FormWindowPath's value, then RFont's value, to FormSaveInputFontResult.
			return env.lookupVariable(SymbolCatalog.FormSaveInputFontResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.RFont).crossCons(Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public FormSaveInputFontClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				// The body runs only when no arguments are supplied.
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormSaveInputFontClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type for the two-argument font-saving statement.
	/// </summary>
	[global::System.Serializable()]
	public class FormSaveInputFontType : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new FormSaveInputFontType(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, (Flowable)new FormSaveInputFontClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			// For (p f), FormWindowPath is bound to p and RFont to f; any other length returns the
			// empty stream.
			if ((exp.Length() == 2))
			{
				
				a = a.addBinding(new Binding(SymbolCatalog.FormWindowPath, (Flowable)exp.car));
				exp = exp.cdr;
				a = a.addBinding(new Binding(SymbolCatalog.RFont, (Flowable)exp.car));
				exp = exp.cdr;
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public FormSaveInputFontType(Environment e, Globals g) : base(SymbolCatalog.FormSaveInputFont)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}
	
	/// <summary>
	/// Closure for saving an input color, built like the font closure.
	/// </summary>
	[global::System.Serializable()]
	public class FormSaveInputColorClosure : ClosureAtom
	{
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Passes FormWindowPath's value, then RColor's value, to FormSaveInputColorResult.
			return env.lookupVariable(SymbolCatalog.FormSaveInputColorResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.RColor).crossCons(Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		public FormSaveInputColorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _this = null;
			Flowable env = null;
			int switchCheck = (closureid);
			if (switchCheck != 0)
			{
			}
			else
			{
				
				// An empty argument list runs the body; otherwise the exp-based handling below
				// decides the result or throws.
				if (args == Compound.nil)
				{
					
					env = PairFrame.nil;
					_this = EvaluateBody(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					
					env = KStream.theEmptyStream;
				}
			}
			if (env == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.CallxOperator)
				{
					
					_this = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						_this = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _this;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep closureid and rebind to the given environment.
			return new FormSaveInputColorClosure(this.closureid, env, null);
		}
	}
}
