/*
 * Defines six s-expression type constructors and five closure classes, mostly in pairs. Each
 * constructor's DefineXForm binds a functor symbol to a new instance. Its match turns an argument
 * list into a frame, or returns the empty stream when the list has the wrong shape. Its execbody
 * installs a closure under ResTo the first time it sees an uninitialized environment. Each closure
 * checks its own call arguments, adjoins that frame to its captured environment, looks up a symbol
 * ending in Out and applies it to a list of bound values. Some of those values (Direction, Mark,
 * Command, FileName) are bound in this file only by the paired constructor's match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Type constructor whose base symbol is RptLeftMargin; its match accepts exactly one argument
	/// and binds it as Value, and its ResTo method is a FoldClosure rather than one of the closures
	/// defined below.
	/// </summary>
	[System.Serializable]
	public class OneArgTypeConstructor : TypeConstructor
	{
			/// <summary>
			/// Registers a fresh instance under functor and returns what defineVariable returns;
			/// the instance's own constructor also binds RReportProperty, so one call adds two
			/// bindings to env.
			/// </summary>
			public static Flowable DefineOneArgForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new OneArgTypeConstructor(env, globals));
			}
	
			/// <summary>
			/// The IsInitialized guard means ResTo is defined only on an environment's first run
			/// through execbody; later runs leave the existing method in place.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ReportSymbols.ResTo, new FoldClosure(0, env, globals));
				}
			}
			/// <summary>
			/// Succeeds only on a one-element list: for (x) the result is a frame holding Value =
			/// x, while () and (x y) both yield KStream.theEmptyStream, which callers treat as a
			/// failed match.
			/// </summary>
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					resultframe = resultframe.addBinding(new Binding(ReportSymbols.Value, exp.car));
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			/// <summary>
			/// Sets env and globals before publishing this under RReportProperty, so anything that
			/// finds the constructor through that binding sees the fields already set.
			/// </summary>
			public OneArgTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.RptLeftMargin)
			{
				this.env = e;
				this.globals = g;
				this.type = ReportSymbols.RReportProperty;
				e.defineVariable(ReportSymbols.RReportProperty, this);
			}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// ResTo closure installed by SecondArgTypeConstructor; it takes one argument as Report and
	/// forwards Direction and Report to whatever RptOutputOut is bound to.
	/// </summary>
	[System.Serializable]
	public class OneArgClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; every constructor in this file creates these closures with
		/// 0, and getcopy carries the value over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Same shape test as the constructors' match: a single-element list gives a frame with
		/// Report bound to that element, and any other length gives the empty stream. The env and
		/// globals parameters are not read.
		/// </summary>
		public Flowable BindOneArg(Compound exp, Environment env, Globals globals){
				Frame nsubframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					nsubframe = nsubframe.addBinding(new Binding(ReportSymbols.Report, exp.car));
					return nsubframe;
				}
				return (KStream.theEmptyStream as KStream);
		}
		
		
		/// <summary>
		/// Direction is read from the adjoined environment, and in this file only
		/// SecondArgTypeConstructor.match binds it. The list is nested so Direction comes before
		/// Report. Passing null as exp means a closure shaped like these, if it rejects the list,
		/// throws OutOfTheLanguageException instead of returning a fallback.
		/// </summary>
		public Flowable InvokeWithArgs(Environment env, Globals globals){
				return env.lookupVariable(ReportSymbols.RptOutputOut).apply(env.lookupVariable(ReportSymbols.Direction).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}
		public OneArgClosure(int cid, Environment env, Globals globals)
				: base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// result stays null unless a branch sets it; resultado records the binding outcome so the
		/// check after the switch can tell a rejected argument list apart.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable resultado = null;
			
			switch (closureid)
			{
				case 0:
					resultado = BindOneArg(args, this.env, globals);
					if (resultado != KStream.theEmptyStream)
					{
						// The frame from BindOneArg is adjoined to this closure's captured env
						// (not a caller's), so Report is visible alongside whatever that
						// environment already binds.
						result = InvokeWithArgs(env.adjoin((Frame)resultado.getHead()), globals);
					}
					
					break;
			}
			// Fallback on a rejected argument list: if exp is CallXOperator the empty stream is
			// returned to signal no match, any other symbol is returned unchanged, and anything
			// else, including null, raises OutOfTheLanguageException.
			if (resultado == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
	
		/// <summary>
		/// The copy keeps closureid but captures the given environment; globals is passed as null
		/// because the constructor never stores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new OneArgClosure(closureid, env, null);
		}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Type constructor for RptOutput: its match binds a single argument as Direction, which
	/// OneArgClosure later reads when it calls RptOutputOut.
	/// </summary>
	[System.Serializable]
	public class SecondArgTypeConstructor : TypeConstructor
	{
			public static Flowable DefineSecondArgForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new SecondArgTypeConstructor(env, globals));
			}
	
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					// Ties this constructor to OneArgClosure; the closure captures the same env
					// handed to execbody.
					env.defineMethod(ReportSymbols.ResTo, new OneArgClosure(0, env, globals));
				}
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					// Direction is the name InvokeWithArgs looks up, so renaming it here requires
					// the same change there.
					resultframe = resultframe.addBinding(new Binding(ReportSymbols.Direction, exp.car));
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			public SecondArgTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.RptOutput)
			{
				this.env = e;
				this.globals = g;
				// Shares the RReportProperty type symbol with OneArgTypeConstructor and
				// FirstArgTypeConstructor; each constructor instance rebinds that symbol in its
				// environment to itself.
				this.type = ReportSymbols.RReportProperty;
				e.defineVariable(ReportSymbols.RReportProperty, this);
			}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// ResTo closure installed by FirstArgTypeConstructor; it takes one argument as Report and
	/// passes Mark and Report to RptReportUniqueIdOut.
	/// </summary>
	[System.Serializable]
	public class PairClosure : ClosureAtom
	{
		public int closureid = 0;
		
		public Flowable BindPairArg(Compound exp, Environment env, Globals globals){
				Frame nsubframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					nsubframe = nsubframe.addBinding(new Binding(ReportSymbols.Report, exp.car));
					return nsubframe;
				}
				return (KStream.theEmptyStream as KStream);
		}
		
		
		public Flowable InvokeWithPairArgs(Environment env, Globals globals){
				// Mark comes from FirstArgTypeConstructor.match's frame and Report from
				// BindPairArg; the list built here is (Mark Report), in that order.
				return env.lookupVariable(ReportSymbols.RptReportUniqueIdOut).apply(env.lookupVariable(ReportSymbols.Mark).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}
		public PairClosure(int cid, Environment env, Globals globals)
				: base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable resultado = null;
			
			switch (closureid)
			{
				case 0:
					resultado = BindPairArg(args, this.env, globals);
					if (resultado != KStream.theEmptyStream)
					{
						// As in OneArgClosure, the bound frame extends the captured env before the
						// lookup in InvokeWithPairArgs runs.
						result = InvokeWithPairArgs(env.adjoin((Frame)resultado.getHead()), globals);
					}
					
					break;
			}
			// Same three-way fallback as OneArgClosure: CallXOperator gives the empty stream,
			// another symbol is echoed back, and other values throw.
			if (resultado == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
	
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new PairClosure(closureid, env, null);
		}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Type constructor for RptReportUniqueId: a single argument is bound as Mark, and its ResTo
	/// closure is PairClosure.
	/// </summary>
	[System.Serializable]
	public class FirstArgTypeConstructor : TypeConstructor
	{
			public static Flowable DefineFirstArgForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new FirstArgTypeConstructor(env, globals));
			}
	
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ReportSymbols.ResTo, new PairClosure(0, env, globals));
				}
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					// Mark must match the symbol InvokeWithPairArgs looks up.
					resultframe = resultframe.addBinding(new Binding(ReportSymbols.Mark, exp.car));
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			public FirstArgTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.RptReportUniqueId)
			{
				this.env = e;
				this.globals = g;
				this.type = ReportSymbols.RReportProperty;
				e.defineVariable(ReportSymbols.RReportProperty, this);
			}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// ResTo closure installed by ThunkTypeConstructor; it accepts only an empty argument list and
	/// calls PipeKeywordOut with the Command value bound by that constructor's match.
	/// </summary>
	[System.Serializable]
	public class ThunkClosure : ClosureAtom
	{
		public int closureid = 0;
		
		public Flowable InvokeWithNoArgs(Environment env, Globals globals){
				// The call list holds a single element, Command, ending in Compound.nil.
				return env.lookupVariable(ReportSymbols.PipeKeywordOut).apply(env.lookupVariable(ReportSymbols.Command).crossCons(Compound.nil), null, globals);
		}
		public ThunkClosure(int cid, Environment env, Globals globals)
				: base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable resultado = null;
			
			switch (closureid)
			{
				case 0:
					// Only an empty list is accepted; any argument makes resultado the empty
					// stream so the fallback below runs.
					if (args == Compound.nil)
					{
						// With no arguments there is nothing to bind, so the empty frame is used;
						// setting resultado to it keeps the fallback check from firing.
						resultado = PairFrame.nil;
						result = InvokeWithNoArgs(env.adjoin((Frame)resultado.getHead()), globals);
					}
					else
					{
						resultado = KStream.theEmptyStream;
					}
					
					break;
			}
			if (resultado == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
	
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new ThunkClosure(closureid, env, null);
		}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Type constructor for PipeKeyword: a single argument is bound as Command for ThunkClosure to
	/// read.
	/// </summary>
	[System.Serializable]
	public class ThunkTypeConstructor : TypeConstructor
	{
			public static Flowable DefineThunkForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new ThunkTypeConstructor(env, globals));
			}
	
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ReportSymbols.ResTo, new ThunkClosure(0, env, globals));
				}
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					resultframe = resultframe.addBinding(new Binding(ReportSymbols.Command, exp.car));
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			public ThunkTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.PipeKeyword)
			{
				this.env = e;
				this.globals = g;
				// Unlike the first three constructors, this one and the two after it use
				// RReportDirection as their type and bind that symbol to themselves.
				this.type = ReportSymbols.RReportDirection;
				e.defineVariable(ReportSymbols.RReportDirection, this);
			}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// ResTo closure installed by NilTypeConstructor; it takes no arguments and applies
	/// PrinterKeywordOut to an empty list, so nothing from a match frame is read.
	/// </summary>
	[System.Serializable]
	public class EmptyArgClosure : ClosureAtom
	{
		public int closureid = 0;
		
		public Flowable InvokeWithEmptyArgs(Environment env, Globals globals){
				return env.lookupVariable(ReportSymbols.PrinterKeywordOut).apply(Compound.nil, null, globals);
		}
		public EmptyArgClosure(int cid, Environment env, Globals globals)
				: base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable resultado = null;
			
			switch (closureid)
			{
				case 0:
					// A non-empty argument list sets resultado to the empty stream and leaves
					// result null until the fallback decides what to return.
					if (args == Compound.nil)
					{
						resultado = PairFrame.nil;
						result = InvokeWithEmptyArgs(env.adjoin((Frame)resultado.getHead()), globals);
					}
					else
					{
						resultado = KStream.theEmptyStream;
					}
					
					break;
			}
			if (resultado == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
	
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new EmptyArgClosure(closureid, env, null);
		}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Type constructor for PrinterKeyword whose match binds nothing; its ResTo closure is
	/// EmptyArgClosure.
	/// </summary>
	[System.Serializable]
	public class NilTypeConstructor : TypeConstructor
	{
			public static Flowable DefineNilForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new NilTypeConstructor(env, globals));
			}
	
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ReportSymbols.ResTo, new EmptyArgClosure(0, env, globals));
				}
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				// The only form accepted is the empty list, for which an empty frame is returned;
				// any argument at all yields the empty stream.
				if (exp == Compound.nil)
				{
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			public NilTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.PrinterKeyword)
			{
				this.env = e;
				this.globals = g;
				this.type = ReportSymbols.RReportDirection;
				e.defineVariable(ReportSymbols.RReportDirection, this);
			}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// ResTo closure installed by ListTypeConstructor; with no call arguments it forwards the
	/// FileName value bound by that constructor's match to FileKeywordOut.
	/// </summary>
	[System.Serializable]
	public class ListClosure : ClosureAtom
	{
		public int closureid = 0;
		
		
		public Flowable InvokeWithListArgs(Environment env, Globals globals){
				// FileName is resolved through the captured environment, so the closure only works
				// where ListTypeConstructor.match's frame is visible.
				return env.lookupVariable(ReportSymbols.FileKeywordOut).apply(env.lookupVariable(ReportSymbols.FileName).crossCons(Compound.nil), null, globals);
		}
		public ListClosure(int cid, Environment env, Globals globals)
				: base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable resultado = null;
			
			switch (closureid)
			{
				case 0:
					// As in ThunkClosure, this closure takes no arguments of its own; its single
					// input arrives through the environment.
					if (args == Compound.nil)
					{
						resultado = PairFrame.nil;
						result = InvokeWithListArgs(env.adjoin((Frame)resultado.getHead()), globals);
					}
					else
					{
						resultado = KStream.theEmptyStream;
					}
					
					break;
			}
			if (resultado == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
	
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new ListClosure(closureid, env, null);
		}
	}
	
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using FoldClosure = Zenletia.VBUpgrade.Closures3.FoldClosure;
	
	/// <summary>
	/// Type constructor for FileKeyword: a single argument is bound as FileName, and ListClosure is
	/// installed as its ResTo method.
	/// </summary>
	[System.Serializable]
	public class ListTypeConstructor : TypeConstructor
	{
			public static Flowable DefineListForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new ListTypeConstructor(env, globals));
			}
	
			public override void execbody(Environment env, Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ReportSymbols.ResTo, new ListClosure(0, env, globals));
				}
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame resultframe = PairFrame.nil;
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					// For ("out.txt") the frame holds FileName = "out.txt"; an empty list or two
					// arguments give the empty stream instead.
					resultframe = resultframe.addBinding(new Binding(ReportSymbols.FileName, exp.car));
					return resultframe;
				}
				return (KStream.theEmptyStream as KStream);
			}
	
			public ListTypeConstructor(Environment e, Globals g)
					: base(ReportSymbols.FileKeyword)
			{
				this.env = e;
				this.globals = g;
				this.type = ReportSymbols.RReportDirection;
				e.defineVariable(ReportSymbols.RReportDirection, this);
			}
	}
	
}
