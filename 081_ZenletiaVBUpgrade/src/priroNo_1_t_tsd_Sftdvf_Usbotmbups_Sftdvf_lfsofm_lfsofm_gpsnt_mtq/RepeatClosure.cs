/*
 * Defines four type constructors for one-argument forms and three rule closures that they install,
 * all working through the Kablok evaluator's environments, frames and streams. When built, each
 * constructor also binds RPropDeclaration to itself. Its match accepts a one-element argument
 * list, binds that element to a field symbol in a fresh frame and returns the frame, or returns
 * the empty stream for any other shape. Its execbody installs a closure as the ResTo method of an
 * environment that is not yet initialized. Each repeat closure binds its arguments as one segment
 * under Object, adjoins that frame to its own environment, and applies the function bound to an
 * arrow symbol to the field value its constructor's match binds, followed by the segment. When the
 * caller passes CallxOperator, results are flatmapped through call with label 0, which stores the
 * adjoined environment in the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	/// <summary>
	/// Type constructor whose match binds its single argument under Fields. Unlike the other
	/// constructors here, its execbody installs a SelectRuleClosure rather than one of the repeat
	/// closures.
	/// </summary>
	[System.Serializable]
	public class AtomConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Builds a constructor over env and binds it to functor. The Flowable returned is whatever
		/// defineVariable returns; the constructor itself also binds RPropDeclaration during
		/// construction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new AtomConstructor(env, globals));
		}
		
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only an environment that reports itself uninitialized gets a ResTo method, so an
			// initialized environment keeps whatever it already has.
			if (!env.IsInitialized())
			{
				env.defineMethod(FormSymbols.ResTo, new SelectRuleClosure(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument. Nil (no arguments) and a list whose cdr is not nil
			// (two or more) both yield the empty stream, so (a) matches while () and (a b) do not.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The single element is bound under Fields in a new frame, and that frame is returned
			// directly as the Flowable result of a successful match.
			parsers = parsers.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Fields, exp.car));
			return parsers;
		}
		
		/// <summary>
		/// Passes FormFldGridColumns to the base as this constructor's symbol and fills the
		/// inherited env and globals fields. It then marks the type as RPropDeclaration and binds
		/// RPropDeclaration in e to the new instance.
		/// </summary>
		public AtomConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(FormSymbols.FormFldGridColumns)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure that HeadConstructor installs as ResTo. Its apply expands the arguments into an
	/// Object segment and continues through the function bound to FormFldFormatArrow.
	/// </summary>
	[System.Serializable]
	public class RepeatClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. HeadConstructor passes 0, getcopy carries the value over,
		/// and 0 is the only id apply acts on.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Starts from the empty frame, so the result holds only the Object binding that
		/// BindSegment adds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Expand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return BindSegment(exp, exp, parsers, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps the whole argument list exp in a SegmentAtom that ends at nil, binds it under
			// Object and returns the extended frame. For args (x y), Object is bound to the
			// segment x y.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Builds the argument list from the Format value cross-consed onto the Object segment
		/// appended to nil. It then applies the function bound to FormFldFormatArrow with a null
		/// expression. Object comes from the frame that the caller adjoined to env. Format, which
		/// HeadConstructor.match binds, and the arrow function must already be visible through env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(FormSymbols.FormFldFormatArrow).apply(env.lookupVariable(FormSymbols.Format).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Continuation that apply's CallxOperator branch hands to flatmap. Label 0 and the
		/// one-element state array match the GenericInternalFunction built there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
			
			switch (label)
			{
				case 0: 
					// Treats the head of arg as a frame and adjoins it to the closure's
					// environment. The result goes into the static InternalFunction.addjoinresult,
					// which every closure in this file writes, before it is passed on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] holds the globals that apply packed into the one-element array.
					retExp = ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				
			}
			// A label other than 0 leaves retExp null, and null is returned.
			return retExp;
		}
		
		public RepeatClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs a call to ResTo: args are the actual arguments and exp selects how results are
		/// delivered. The closure's own env field, not a parameter, is the environment used for
		/// expansion and continuation.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inf = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 0: 
					res = Expand(args, env, globals);
					// For a non-empty expansion there are two modes. An ordinary caller gets one
					// continuation built from the head frame. A CallxOperator caller gets res
					// flatmapped through call, label 0.
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							// Adjoins the head of res to the closure's environment so that
							// ContinueRepeat can find Object there.
							inf = ContinueRepeat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							// Packs this closure, label 0 and an array holding globals into a
							// GenericInternalFunction. These are exactly what call's case 0 reads
							// back as label and state[0].
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_FlowableObject = res;
							RepeatClosure temp_Kablok = this;
							int temp_int = 0;
							object[] temp_object = new object[1];
							temp_object[0] = globals;
							inf = temp_FlowableObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_Kablok, temp_int, temp_object));
						}
					}
					break;
				
			}
			// For an empty expansion, CallxOperator gets the empty stream, a symbol exp is
			// returned as itself, and any other exp raises OutOfTheLanguageException. With a
			// closureid other than 0, res stays null, this block is skipped and null is returned.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					inf = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					inf = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return inf;
		}
		
		/// <summary>
		/// Copies the closure onto another environment with the same id. The constructor stores
		/// only cid and, through the base, env, so the null globals is not kept.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RepeatClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for FormFldFormat. Its match binds the single argument under Format, the
	/// value that RepeatClosure.ContinueRepeat looks up, and its execbody installs a RepeatClosure.
	/// </summary>
	[System.Serializable]
	public class HeadConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new HeadConstructor(env, globals));
		}
		
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Id 0 is the only closure id that RepeatClosure.apply handles.
				env.defineMethod(FormSymbols.ResTo, new RepeatClosure(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same arity rule as AtomConstructor.match: () and (a b) give the empty stream, while
			// (a) passes.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Binds under Format, so a successful match for (f) yields a frame with Format bound
			// to f.
			parsers = parsers.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Format, exp.car));
			return parsers;
		}
		
		/// <summary>
		/// Uses FormFldFormat as the base symbol. Like the other constructors, it binds
		/// RPropDeclaration in e to this instance.
		/// </summary>
		public HeadConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(FormSymbols.FormFldFormat)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure that TailConstructor installs as ResTo. It has the same control flow as
	/// RepeatClosure but continues through FormFldFontStyleArrow with the Exp value.
	/// </summary>
	[System.Serializable]
	public class TailRepeatClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		
		/// <summary>
		/// As in RepeatClosure, expansion starts from the empty frame and adds only the Object
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Expand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return BindSegment(exp, exp, parsers, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The whole argument list becomes one segment under Object. For args (a b c), Object
			// is bound to the segment a b c.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The argument list is the Exp value, which TailConstructor.match binds, cross-consed onto
		/// the Object segment. It is passed to the function bound to FormFldFontStyleArrow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(FormSymbols.FormFldFontStyleArrow).apply(env.lookupVariable(FormSymbols.Exp).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
			
			switch (label)
			{
				case 0: 
					// As in RepeatClosure.call, the adjoined environment passes through the static
					// addjoinresult before ContinueRepeat uses it with the globals taken from
					// state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retExp = ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				
			}
			return retExp;
		}
		
		public TailRepeatClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch as RepeatClosure.apply: expand, then either one continuation or a flatmap
		/// through call when exp is CallxOperator.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inf = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 0: 
					res = Expand(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							// Uses the head of res as the frame that supplies Object to the
							// continuation.
							inf = ContinueRepeat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_FlowableObject = res;
							TailRepeatClosure temp_Kablok = this;
							int temp_int = 0;
							object[] temp_object = new object[1];
							temp_object[0] = globals;
							// Label 0 and the globals array line up with call's case 0.
							inf = temp_FlowableObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_Kablok, temp_int, temp_object));
						}
					}
					break;
				
			}
			// The empty-expansion fallbacks are the same as in RepeatClosure: an empty stream for
			// CallxOperator, the symbol itself for a SymbolAtom, and OutOfTheLanguageException for
			// anything else.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					inf = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					inf = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return inf;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the closure id and takes the new environment; the null globals is not stored.
			return new TailRepeatClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for FormFldFontStyle. Its match binds its one argument under Exp, and its
	/// execbody installs a TailRepeatClosure that reads Exp.
	/// </summary>
	[System.Serializable]
	public class TailConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TailConstructor(env, globals));
		}
		
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Installed only when the environment is not yet initialized, with id 0 so that
				// TailRepeatClosure.apply acts on it.
				env.defineMethod(FormSymbols.ResTo, new TailRepeatClosure(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rejects the empty list and any list of two or more elements.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The single element is bound under Exp, the symbol TailRepeatClosure.ContinueRepeat
			// looks up.
			parsers = parsers.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Exp, exp.car));
			return parsers;
		}
		
		/// <summary>
		/// Uses FormFldFontStyle as the base symbol and, like the other constructors, binds
		/// RPropDeclaration in e to this instance.
		/// </summary>
		public TailConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(FormSymbols.FormFldFontStyle)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure that TypedElementConstructor installs as ResTo. It continues through
	/// FormFldEnabledArrow with the Enabled value and the Object segment.
	/// </summary>
	[System.Serializable]
	public class TypedRepeatClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Expand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return BindSegment(exp, exp, parsers, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds the full argument list as one segment under Object in the frame passed in.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Enabled value is cross-consed onto the Object segment appended to nil. The
			// function bound to FormFldEnabledArrow is applied to that list with a null
			// expression.
			return env.lookupVariable(FormSymbols.FormFldEnabledArrow).apply(env.lookupVariable(FormSymbols.Enabled).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
			
			switch (label)
			{
				case 0: 
					// The head of arg is the frame to adjoin; it goes through the shared static
					// addjoinresult as in the other closures.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retExp = ContinueRepeat(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				
			}
			return retExp;
		}
		
		public TypedRepeatClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same two delivery modes and fallbacks as RepeatClosure.apply, differing only in the
		/// continuation that ContinueRepeat builds.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inf = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 0: 
					res = Expand(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != FormSymbols.CallxOperator)
						{
							// The ordinary caller gets one continuation built from the head frame
							// of res.
							inf = ContinueRepeat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_FlowableObject = res;
							TypedRepeatClosure temp_Kablok = this;
							int temp_int = 0;
							object[] temp_object = new object[1];
							temp_object[0] = globals;
							// The CallxOperator caller gets each element of res passed through
							// call, label 0, with globals in state[0].
							inf = temp_FlowableObject.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_Kablok, temp_int, temp_object));
						}
					}
					break;
				
			}
			// An empty expansion returns an empty stream for CallxOperator, returns exp for a
			// symbol, and throws for any other exp.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == FormSymbols.CallxOperator)
				{
					inf = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					inf = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return inf;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Copies with the same closureid onto env; the globals argument is not stored by the
			// constructor.
			return new TypedRepeatClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for FormFldEnabled and the only one here that checks its argument's type.
	/// Its execbody installs a TypedRepeatClosure.
	/// </summary>
	[System.Serializable]
	public class TypedElementConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TypedElementConstructor(env, globals));
		}
		
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Id 0 matches the only branch that TypedRepeatClosure.apply handles.
				env.defineMethod(FormSymbols.ResTo, new TypedRepeatClosure(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parsers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The arity check comes first, so a list of the wrong length is rejected without a
			// type check.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The single element must be of type RBool according to AMHelper.isType in this
			// environment. For example, (x) matches only if x has type RBool; otherwise the empty
			// stream is returned, just as for a wrong count.
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
			{
				// A passing element is bound under Enabled, the symbol that
				// TypedRepeatClosure.ContinueRepeat reads.
				parsers = parsers.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Enabled, exp.car));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return parsers;
		}
		
		/// <summary>
		/// Uses FormFldEnabled as the base symbol, fills env and globals, and binds
		/// RPropDeclaration in e to this instance, like the other constructors.
		/// </summary>
		public TypedElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(FormSymbols.FormFldEnabled)
		{
			env = e;
			globals = g;
			type = FormSymbols.RPropDeclaration;
			e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
	}
}
