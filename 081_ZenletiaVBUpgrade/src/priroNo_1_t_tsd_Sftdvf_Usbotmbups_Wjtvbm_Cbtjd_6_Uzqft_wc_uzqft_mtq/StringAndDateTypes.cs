/*
 * Defines three VB primitive types for the upgrade runtime, String, DateQ and Date, as Kablok
 * closures that the evaluator dispatches on a numeric closureid. A type constructor's execbody
 * registers one ClosureAtom per method under a method symbol, but only while the environment
 * reports it is not initialized. It then defines variables such as OriginalType and CoerceFunction
 * in that environment on every call. When a method is applied, its switch case checks the argument
 * list. On a match it adjoins a parameter frame to the captured environment and runs the matching
 * Body method, which reads or sets those variables. On a mismatch it returns the empty stream,
 * returns the symbol it was given, or throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	/// <summary>
	/// Closure for the String type's ToResult method, kept in its own class;
	/// StringTypeConstructor.execbody creates it with closureid 0, the only case its apply handles.
	/// </summary>
	[System.Serializable]
	public class StringToResultMethod : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up StringKeyword in the adjoined environment and applies that value with an empty
		/// argument list and a null exp, so the result is whatever that looked-up closure returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						env.lookupVariable(SymbolCatalog.StringKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Selects the switch case that apply runs; getcopy passes it through unchanged, so a copy
		/// bound to another environment runs the same body.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base ClosureAtom; the globals parameter is not stored, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public StringToResultMethod(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// b carries the match outcome: a frame when the arguments fit, theEmptyStream when they do
		/// not. The shared block after the switch handles the mismatch case.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														a =						null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														b =						null;
			switch (closureid)
			{
				
				case 0 : 
					
					// ToResult takes no arguments: only the nil list matches, while a list with
					// any element sets b to theEmptyStream and goes to the fallback below.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						// With no parameters to bind, the empty PairFrame stands in as the match
						// result, and its head, cast to Frame, is adjoined to the captured env so
						// the body runs in a new frame.
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = ToResultBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						// Marks the call as unmatched, so the block after the switch decides the
						// result instead of a body.
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			
			//all "not matching" cases fall here
			if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// exp tells how to treat the mismatch: the Callxoperator marker yields
				// theEmptyStream, any other symbol is returned as it came in, and any non-symbol
				// throws.
				if (exp == SymbolCatalog.Callxoperator)
				{
					
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					// The symbol is handed back unchanged as the result of the call.
					a = exp;
				}
				else
				{
					
					//match failed
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return a;
		}
		
		/// <summary>
		/// Makes a copy of this method bound to env, keeping closureid so the copy dispatches to
		/// the same case.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StringToResultMethod(closureid, env, null);
		}
	}
	/// <summary>
	/// Holds four String-type methods in one class; execbody creates one instance per method:
	/// closureid 0 SetOriginalType, 1 SetIsFromDeclare, 2 GetStr, 3 Lprint.
	/// </summary>
	[System.Serializable]
	public class StringTypeMethods : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Always yields StringTypeName, whatever GenerateCsharp holds, so it can differ from
		/// GetStrBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						UpgradeAtoms.StringTypeName;
		}
		
		/// <summary>
		/// Reads the head of GenerateCsharp in the adjoined environment. Any value other than
		/// Globals.FALSE picks StringLowerTypeName; only FALSE falls through to StringTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				
				return						UpgradeAtoms.StringLowerTypeName;
			}
			return						UpgradeAtoms.StringTypeName;
		}
		
		/// <summary>
		/// Accepts exactly one argument, because the negated test rejects both the nil list and any
		/// list whose cdr is not nil. For a one-element list (v) it returns a fresh frame binding
		/// Value to v. For () or (v w) it returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetIsFromDeclare(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame		a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads as "exp is non-empty and exp.cdr is nil". The left operand
			// short-circuits, so cdr is never read on the nil list.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return a;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Value is found in the frame built by MatchSetIsFromDeclare and stored into
		/// IsFromDeclare, which execbody defines with a FALSE default. The method returns whatever
		/// setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetIsFromDeclareBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.IsFromDeclare, env.lookupVariable(SymbolCatalog.Value));
		}
		
		/// <summary>
		/// Same one-argument rule as MatchSetIsFromDeclare, but the single argument is bound under
		/// NewType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetOriginalType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame		a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return a;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Copies the NewType parameter into OriginalType, whose default from execbody is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetOriginalTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}
		
		/// <summary>
		/// Chooses which of the four bodies apply runs; the values must agree with the numbers
		/// StringTypeConstructor.execbody passes.
		/// </summary>
		public int closureid = 0;
		
		public StringTypeMethods(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Cases 2 and 3 take no arguments and bind an empty frame. Cases 0 and 1 let their Match
		/// helper build the frame, which is adjoined to the captured env before the body runs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														a =						null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														b =						null;
			switch (closureid)
			{
				
				case 3 : 
					
					// Lprint matches only the nil argument list; any argument sends the call to
					// the fallback.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = LprintBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2 : 
					
					// GetStr, like Lprint, takes no arguments.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = GetStrBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1 : 
					
					// The helper returns either a one-binding frame or theEmptyStream. Only the
					// frame runs the body; otherwise b already holds theEmptyStream, so the
					// fallback runs without further assignment.
					b = MatchSetIsFromDeclare(args, env, globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						a = SetIsFromDeclareBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					break;
				
				case 0 : 
					
					// For example, one argument t yields a frame with NewType bound to t, and the
					// body then sets OriginalType to t.
					b = MatchSetOriginalType(args, env, globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						a = SetOriginalTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					break;
				
			}
			
			//all "not matching" cases fall here
			if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Mismatch handling works the same way as in StringToResultMethod.apply.
				if (exp == SymbolCatalog.Callxoperator)
				{
					
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					a = exp;
				}
				else
				{
					
					//match failed
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return a;
		}
		
		/// <summary>
		/// The copy keeps closureid and gets the new env; globals is null because the constructor
		/// does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StringTypeMethods(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for String, built under the AmpString name with VbPrimitiveType as its
	/// type.
	/// </summary>
	[System.Serializable]
	public class StringTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Constructing the instance already binds it to VbPrimitiveType in env; Define then binds
		/// it under functor as well and returns what defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new StringTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Methods are registered only while env reports it is not initialized, but the three
		/// variables below are defined on every call.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				
				// Each number passed here must match a case label in StringTypeMethods.apply;
				// swapping two would run the wrong body under a method name. ToResult uses
				// StringToResultMethod, whose only case is 0.
				env.defineMethod(SymbolCatalog.SetOriginalType, new StringTypeMethods(0, env, globals));
				env.defineMethod(SymbolCatalog.SetIsFromDeclare, new StringTypeMethods(1, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new StringTypeMethods(2, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new StringTypeMethods(3, env, globals));
				env.defineMethod(SymbolCatalog.ToResult, new StringToResultMethod(0, env, globals));
			}
			// These are the defaults that SetOriginalType and SetIsFromDeclare later overwrite
			// through setVariable: OriginalType starts as nil and IsFromDeclare as FALSE.
			env.defineVariable(SymbolCatalog.OriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			env.defineVariable(SymbolCatalog.IsFromDeclare, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CStrFunctionName);
		}
		
		/// <summary>
		/// The constructor itself takes no arguments: a nil list yields an empty frame as a
		/// successful match, and any other list yields theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame						a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				return									a;
			}
			return										Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// env, globals and type are inherited from TypeConstructor, since none is declared here.
		/// The new instance is bound to VbPrimitiveType in e while it is still being constructed.
		/// </summary>
		public StringTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpString)
		{
			
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
		}
	}
	/// <summary>
	/// DateQ methods all live in this one class, including ToResult. DateQTypeConstructor.execbody
	/// numbers them 0 SetOriginalType, 1 GetStr, 2 Lprint, 3 ToResult, a different order from
	/// StringTypeMethods.
	/// </summary>
	[System.Serializable]
	public class DateQTypeMethods : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Forwards to the value bound to DateQKeyword, applied with an empty argument list and a
		/// null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						env.lookupVariable(SymbolCatalog.DateQKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						UpgradeAtoms.DateNullableTypeName;
		}
		
		/// <summary>
		/// Any GenerateCsharp head other than Globals.FALSE yields DateTimeNullableTypeName. FALSE
		/// yields DateNullableTypeName, the same name LprintBody always returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				
				return						UpgradeAtoms.DateTimeNullableTypeName;
			}
			return						UpgradeAtoms.DateNullableTypeName;
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds its element to NewType; (), or a list of two
		/// or more, returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetOriginalType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame		a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return a;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Stores the NewType parameter into the OriginalType variable that
		/// DateQTypeConstructor.execbody defines with a nil default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetOriginalTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}
		
		/// <summary>
		/// Case number taken from DateQTypeConstructor.execbody; getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		
		public DateQTypeMethods(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Only case 0 takes an argument; cases 1 to 3 require the nil list and adjoin an empty
		/// frame before their body runs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														a =						null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														b =						null;
			switch (closureid)
			{
				
				case 3 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// ToResult is case 3 here, whereas the String type puts it in a separate
						// class.
						a = ToResultBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = LprintBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = GetStrBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 0 : 
					
					// A failed match leaves b as theEmptyStream, so the fallback below decides the
					// result.
					b = MatchSetOriginalType(args, env, globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						a = SetOriginalTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					break;
				
			}
			
			//all "not matching" cases fall here
			if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Mismatch handling works the same way as in the other apply methods:
				// theEmptyStream for Callxoperator, the symbol itself for any other symbol, an
				// exception for anything else.
				if (exp == SymbolCatalog.Callxoperator)
				{
					
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					a = exp;
				}
				else
				{
					
					//match failed
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return a;
		}
		
		/// <summary>
		/// The copy keeps closureid and receives env; globals is passed as null because the
		/// constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DateQTypeMethods(closureid, env, null);
		}
	}
	/// <summary>
	/// Follows the StringTypeConstructor pattern under the AmpDateQ name, but defines no
	/// IsFromDeclare variable and sets CoerceFunction to CDateFunctionName.
	/// </summary>
	[System.Serializable]
	public class DateQTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new DateQTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Only SetOriginalType changes state for this type, so OriginalType and CoerceFunction are
		/// the only variables defined here.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				
				// These ids must match the case labels in DateQTypeMethods.apply; swapping 1 and
				// 2, for example, would make GetStr run the Lprint body.
				env.defineMethod(SymbolCatalog.SetOriginalType, new DateQTypeMethods(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new DateQTypeMethods(1, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new DateQTypeMethods(2, env, globals));
				env.defineMethod(SymbolCatalog.ToResult, new DateQTypeMethods(3, env, globals));
			}
			env.defineVariable(SymbolCatalog.OriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CDateFunctionName);
		}
		
		/// <summary>
		/// Only an empty argument list matches, giving an empty frame; anything else gives
		/// theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame						a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				return									a;
			}
			return										Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Inherited env, globals and type are set, and the instance is bound to VbPrimitiveType in
		/// e before Define binds it under its functor.
		/// </summary>
		public DateQTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpDateQ)
		{
			
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
		}
	}
	/// <summary>
	/// Same four-case layout as DateQTypeMethods, but it returns DateTypeName and DateTimeTypeName,
	/// and its ToResult forwards to DateKeyword.
	/// </summary>
	[System.Serializable]
	public class DateTypeMethods : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the value bound to DateKeyword with an empty argument list and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						env.lookupVariable(SymbolCatalog.DateKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return						UpgradeAtoms.DateTypeName;
		}
		
		/// <summary>
		/// A GenerateCsharp head other than Globals.FALSE yields DateTimeTypeName; FALSE yields
		/// DateTypeName, which LprintBody always returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				
				return						UpgradeAtoms.DateTimeTypeName;
			}
			return						UpgradeAtoms.DateTypeName;
		}
		
		/// <summary>
		/// Binds a single argument to NewType; any other number of arguments returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetOriginalType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame		a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return a;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Stores NewType into OriginalType in the environment the closure captured, through the
		/// adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetOriginalTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}
		
		/// <summary>
		/// Case number chosen when the closure is created; apply handles 0 to 3.
		/// </summary>
		public int closureid = 0;
		
		public DateTypeMethods(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Case 0 is SetOriginalType with one argument; 1 GetStr, 2 Lprint and 3 ToResult each
		/// accept only the nil list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														a =						null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable														b =						null;
			switch (closureid)
			{
				
				case 3 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = ToResultBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = LprintBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1 : 
					
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						a = GetStrBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					else
					{
						
						b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 0 : 
					
					// On a frame result the body runs in env adjoined with that frame; otherwise b
					// is theEmptyStream and the fallback applies.
					b = MatchSetOriginalType(args, env, globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						a = SetOriginalTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead()), globals);
					}
					break;
				
			}
			
			//all "not matching" cases fall here
			if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// On mismatch the Callxoperator marker yields theEmptyStream, a symbol is returned
				// as is, and anything else throws OutOfTheLanguageException.
				if (exp == SymbolCatalog.Callxoperator)
				{
					
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					
					a = exp;
				}
				else
				{
					
					//match failed
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return a;
		}
		
		/// <summary>
		/// Rebinds the same case to env; globals is not carried over, since the constructor never
		/// stores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DateTypeMethods(closureid, env, null);
		}
	}
}
