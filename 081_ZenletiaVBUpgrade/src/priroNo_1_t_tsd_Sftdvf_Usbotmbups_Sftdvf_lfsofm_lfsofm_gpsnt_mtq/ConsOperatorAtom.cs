#pragma warning disable 0108
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	
	/// <summary>
	/// Closure registered as ResTo by ElementTypeConstructor; it passes the Str value followed by
	/// the call's arguments to the function bound to FormFldCaptionArrow.
	/// </summary>
	[System.Serializable]
	public class ConsOperatorAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts from the empty PairFrame and hands the argument list to BindSegmentFrame as both
		/// the expression and the segment start; apply inspects the frame this returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFresh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps the whole of exp in a SegmentAtom that ends at Compound.nil and binds it to
			// Object; for args (a b), Object covers both a and b. apply reads the returned frame
			// through getHead and casts that head back to Frame.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Must be given an environment that already holds the Object binding, which apply and call
		/// both provide by adjoining the bound frame first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Object resolves to the adjoined frame, while Str and the arrow function must be
			// visible through the enclosing environment. The argument list is Str's value combined
			// by crossCons with the crossAppend of Object's value onto Compound.nil, and the arrow
			// is applied with a null expression.
			return env.lookupVariable(FormSymbols.FormFldCaptionArrow).apply(env.lookupVariable(FormSymbols.Str).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation run by the GenericInternalFunction that apply builds in its CallxOperator
		/// branch, once for each element flatmap passes. Only label 0 is handled; any other label
		/// returns the default value. state[0] carries the Globals that apply boxed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch ((int) label)
			{
				case 0: 
					// The element's head is cast through object to Frame and adjoined to this
					// closure's own env, not to the caller's. The static
					// InternalFunction.addjoinresult is shared by every closure in this file; it
					// is written here and read back on the very next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					RES = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return RES;
		}
		/// <summary>
		/// Selects the case in apply and call; only case 0 has a body, execbody always passes 0 and
		/// getcopy keeps the current value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. Only env is passed to the base ClosureAtom, and apply and call
		/// read it later through the inherited env field.
		/// </summary>
		public ConsOperatorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds the arguments and then branches on exp. Any value other than CallxOperator applies
		/// the arrow once, using the head frame of the bound stream. CallxOperator instead maps
		/// each frame of that stream through call and joins the results with flatmap.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 0: 
					// For a closureid other than 0, tmp keeps its default and neither branch of
					// the case runs.
					tmp = EvaluateFresh(args, env, globals);
					// Reference comparison against the single shared empty-stream instance is how
					// a failed binding is detected.
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							// Here the frame is adjoined to this closure's env, and the result
							// goes straight into ApplyCrossCons without passing through the static
							// field.
							RES = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmp.getHead()), globals);
						}
						else
						{
							// globals is boxed into the state array because call receives it only
							// through state[0].
							RES = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			// Fallback for a binding that produced the empty stream: a CallxOperator caller gets
			// the empty stream back, a symbol expression is itself the result, and any other
			// expression raises OutOfTheLanguageException.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A SymbolAtom exp is returned unchanged as this call's result.
					RES = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return RES;
		}
		
		/// <summary>
		/// Rebinds the same closure case to a new environment. A null globals loses nothing,
		/// because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConsOperatorAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for the FormFldCaption functor, whose single field must pass the RString
	/// type test. A matched field is bound to Str, and the body registers ConsOperatorAtom as
	/// ResTo.
	/// </summary>
	[System.Serializable]
	public class ElementTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds a new constructor to functor in env. The constructor also binds RPropDeclaration
		/// in that same env, so one call defines two variables.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTypeVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new ElementTypeConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Registration depends on env.IsInitialized(); once that returns true, execbody
			// defines nothing.
			if (!env.IsInitialized())
			{
				// The closure captures this env, which its ApplyCrossCons later uses to look up
				// Str and the arrow function.
				env.defineMethod(FormSymbols.ResTo, new ConsOperatorAtom(0, env, globals));
			}
		}
		
		/// <summary>
		/// Accepts exactly one element. For (x) where x passes the RString test, the result is a
		/// frame binding Str to x; for (), for (x y), or for an x that fails the test, it is
		/// theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same test as exp != nil && exp.cdr == nil, which means a list of length one.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RString, exp.car, env, globals))
				{
					// Str is the name that ConsOperatorAtom.ApplyCrossCons looks up.
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Str, exp.car));
					return frame;
				}
			}
			// The empty stream reports no match; match never throws for a wrong shape.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// FormFldCaption goes to the base class as the functor symbol. type is set to
		/// RPropDeclaration, and the instance registers itself under that name in e. All three
		/// constructors in this file use that same name.
		/// </summary>
		public ElementTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(FormSymbols.FormFldCaption)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Same flow as ConsOperatorAtom, registered as ResTo by NamedElementConstructor; it puts the
	/// Downshift value first and applies the function bound to FormFldDownshiftArrow.
	/// </summary>
	[System.Serializable]
	public class AppendOperatorAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFresh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Object again covers the whole argument list, up to Compound.nil.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Downshift is the name NamedElementConstructor.match binds for an RBool field; Object
			// comes from the adjoined frame.
			return env.lookupVariable(FormSymbols.FormFldDownshiftArrow).apply(env.lookupVariable(FormSymbols.Downshift).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch ((int) label)
			{
				case 0: 
					// Writes and then reads the same static field as the other closures, with no
					// other call in between.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					RES = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return RES;
		}
		public int closureid = 0;
		public AppendOperatorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 0: 
					// As in ConsOperatorAtom, tmp is checked against theEmptyStream both here and
					// in the fallback below.
					tmp = EvaluateFresh(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							RES = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmp.getHead()), globals);
						}
						else
						{
							// Each frame from the stream reaches call with label 0, and state[0]
							// is the boxed globals.
							RES = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					// The CallxOperator caller receives the empty stream, not an exception.
					RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					RES = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return RES;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps closureid and swaps only the environment.
			return new AppendOperatorAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for the FormFldDownshift functor, whose single field must pass the RBool
	/// test. A matched field is bound to Downshift, and the body registers AppendOperatorAtom as
	/// ResTo.
	/// </summary>
	[System.Serializable]
	public class NamedElementConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNamedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Besides the functor binding, constructing the instance also binds RPropDeclaration
			// in env.
			return env.defineVariable(functor, new NamedElementConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The IsInitialized guard works as in ElementTypeConstructor.
			if (!env.IsInitialized())
			{
				env.defineMethod(FormSymbols.ResTo, new AppendOperatorAtom(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a one-element list continues to the RBool test.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
				{
					// For (b) where b is RBool, the resulting frame holds the single binding
					// Downshift to b.
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Downshift, exp.car));
					return frame;
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public NamedElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(FormSymbols.FormFldDownshift)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			// Registers under RPropDeclaration, the same name the other constructors in this file
			// use.
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Same flow as ConsOperatorAtom, registered by AnyElementConstructor; it puts the ArrayRows
	/// value first and applies the function bound to FormFldDisplayRowsArrow.
	/// </summary>
	[System.Serializable]
	public class ListOperatorAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFresh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ArrayRows is bound by AnyElementConstructor.match for any single element.
			return env.lookupVariable(FormSymbols.FormFldDisplayRowsArrow).apply(env.lookupVariable(FormSymbols.ArrayRows).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch ((int) label)
			{
				case 0: 
					// The frame is adjoined to the captured env, and the result is passed on
					// through the shared static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					RES = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return RES;
		}
		public int closureid = 0;
		public ListOperatorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 0: 
					tmp = EvaluateFresh(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							RES = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmp.getHead()), globals);
						}
						else
						{
							// call receives globals back from this one-element state array.
							RES = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					RES = exp;
				}
				else
				{
					// Reached only when the binding is empty and exp is neither CallxOperator nor
					// a SymbolAtom.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return RES;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ListOperatorAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for the FormFldDisplayRows functor. Unlike the other two, match does no
	/// type test: any single element is bound to ArrayRows, and the body registers ListOperatorAtom
	/// as ResTo.
	/// </summary>
	[System.Serializable]
	public class AnyElementConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAnyVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Construction also binds RPropDeclaration in env.
			return env.defineVariable(functor, new AnyElementConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(FormSymbols.ResTo, new ListOperatorAtom(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The one-element shape is the only condition; for (r) the frame binds ArrayRows to r
			// whatever r is.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.ArrayRows, exp.car));
				return frame;
			}
			// Returned for () and for any list of two or more elements.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public AnyElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(FormSymbols.FormFldDisplayRows)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			// type and the RPropDeclaration binding are set the same way as in the other
			// constructors.
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Same flow as ConsOperatorAtom, but it puts the Value binding first and applies the function
	/// bound to FormFldDefaultValueArrow.
	/// </summary>
	[System.Serializable]
	public class CrossOperatorAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFresh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Value and the arrow function must be visible through env; Object comes from the
			// frame that apply or call adjoined.
			return env.lookupVariable(FormSymbols.FormFldDefaultValueArrow).apply(env.lookupVariable(FormSymbols.Value).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch ((int) label)
			{
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					// globals is unboxed from state[0], as in the other closures.
					RES = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return RES;
		}
		public int closureid = 0;
		public CrossOperatorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RES = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 0: 
					// Binding wraps the whole argument list under Object in a fresh frame.
					tmp = EvaluateFresh(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							RES = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmp.getHead()), globals);
						}
						else
						{
							// With CallxOperator, each frame is handled separately by call and the
							// results are joined by flatmap.
							RES = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					RES = exp;
				}
				else
				{
					// Any expression other than CallxOperator or a SymbolAtom ends here when
					// binding fails.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return RES;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// A copy gets the new environment; the original's closureid is preserved.
			return new CrossOperatorAtom(closureid, env, null);
		}
	}
}
