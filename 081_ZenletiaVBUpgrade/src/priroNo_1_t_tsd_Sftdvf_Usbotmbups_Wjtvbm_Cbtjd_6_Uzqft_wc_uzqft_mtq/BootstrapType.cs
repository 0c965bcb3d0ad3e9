/*
 * Defines a runtime type constructor and the closures that implement its methods.
 * BootstrapType.execbody registers each method name against a closure whose closureid picks one
 * body. It then gives each instance its state variables and their defaults. Each closure's apply
 * matches its argument list into a frame and runs the chosen body in the closure's environment
 * extended by that frame. The bodies read and write the instance variables that execbody defines,
 * so execbody must run before any method is called.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	/// <summary>
	/// Holds four zero-argument or one-argument method bodies selected by closureid: 0 sets
	/// DoNotApplyAlias, 1 forces COM interop, 2 marks ASP as processed, 3 returns Name.
	/// </summary>
	[Serializable]
	public class ControlClosure3 : ClosureAtom 
	{
		/// <summary>
		/// Returns the instance's Name variable unchanged.
		/// </summary>
		public Flowable LprintBody(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(SymbolCatalog.Name);
		}

		public Flowable SetProcessedAspBody(Environment env, Globals globals)
		{
			return (Flowable) env.setVariable(SymbolCatalog.ProcessedAsp, Globals.TRUE);
		}

		/// <summary>
		/// Clears IsMapping, then sets IsForcedToComInterop; only the second assignment's result is
		/// returned.
		/// </summary>
		public Flowable ForceToComInteropBody(Environment env, Globals globals)
		{
			// The result is forced so this assignment is carried out before the second one.
			env.setVariable(SymbolCatalog.IsMapping, Globals.FALSE).forceAllSolutions();
			return (Flowable) env.setVariable(SymbolCatalog.IsForcedToComInterop, Globals.TRUE);
		}

		/// <summary>
		/// Matches only a list of exactly one element; for example (x) yields a frame binding Value
		/// to x, while () or (x y) yields the empty stream.
		/// </summary>
		public Flowable MatchValue(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Value, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Copies the matched Value, found in the adjoined frame, into DoNotApplyAlias.
		/// </summary>
		public Flowable SetDoNotApplyAliasBody(Environment env, Globals globals)
		{
			return (Flowable) env.setVariable(SymbolCatalog.DoNotApplyAlias, env.lookupVariable(SymbolCatalog.Value));
		}

		/// <summary>
		/// Selects the body in apply; getcopy carries it to the copy.
		/// </summary>
		public int closureid = 0;
		public ControlClosure3(int cid, Environment env, Globals globals) : base(env) 
		{
			closureid = cid;
		}

		/// <summary>
		/// Cases 1–3 take no arguments, so any non-empty args fails the match; case 0 requires
		/// exactly one. On success, the body runs in env extended by the match frame, and its
		/// result is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable filter = null;
			Flowable flowable = null;
			bool flag;
			switch (closureid)
			{
				
				case 3:
					flag = !(args == Compound.nil);
					if (!flag)
					{
						flowable = (Flowable) PairFrame.nil;
						// The match frame for an empty argument list is an empty PairFrame, so the
						// body sees env through a fresh, empty scope.
						filter = (Flowable) this.LprintBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
					break;
				
				case 2:
					flag = !(args == Compound.nil);
					if (!flag)
					{
						flowable = (Flowable) PairFrame.nil;
						filter = (Flowable) this.SetProcessedAspBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
					break;
				
				case 1:
					flag = !(args == Compound.nil);
					if (!flag)
					{
						flowable = (Flowable) PairFrame.nil;
						filter = (Flowable) this.ForceToComInteropBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
					break;
				
				case 0:
					flowable = (Flowable) this.MatchValue(args, env, globals);
					flag = flowable != KStream.theEmptyStream;
					if (flag)
					{
						filter = (Flowable) this.SetDoNotApplyAliasBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					break;
				
			}
			// On a failed match the result depends on exp: Callxoperator gives the empty stream,
			// any other SymbolAtom is returned as is, and anything else, including null, raises
			// OutOfTheLanguageException.
			flag = flowable != KStream.theEmptyStream;
			if (!flag)
			{
				flag = exp != SymbolCatalog.Callxoperator;
				if (!flag)
				{
					filter = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!flag)
					{
						filter = (Flowable) exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return filter;
		}

		/// <summary>
		/// Rebuilds the same closure over a new environment; globals are not passed to the copy.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ControlClosure3(this.closureid, env, null);
		}
	}

	/// <summary>
	/// Holds four method bodies selected by closureid: 0 sets OriginalType, 1 adds a reference, 2
	/// returns Name, 3 returns Self.
	/// </summary>
	[Serializable]
	public class QueryClosure2 : ClosureAtom 
	{
		public Flowable ReduceBody(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(SymbolCatalog.Self);
		}

		public Flowable GetStrBody(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(SymbolCatalog.Name);
		}

		/// <summary>
		/// Binds CompleteName to the single argument; any other arity gives the empty stream.
		/// </summary>
		public Flowable MatchCompleteName(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Registers a reference only when ReportManager is not null and RefAdded is still false;
		/// in every other case it returns TRUE without doing anything.
		/// </summary>
		public Flowable AddReferenceBody(Environment env, Globals globals)
		{
			Flowable flowable;
			// Calls the IsNull function with ReportManager as its sole argument; a non-FALSE head
			// means null, so flowable becomes FALSE.
			if ((Flowable) env.lookupVariable(SymbolCatalog.IsNull).apply(((Flowable) env.lookupVariable(SymbolCatalog.ReportManager)).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
			{
				flowable = Globals.FALSE;
			}
			else
			{
				flowable = Globals.TRUE;
			}
			Flowable flowable2;
			// Reached with flowable meaning "ReportManager present"; the result is ANDed with
			// "RefAdded is false", giving flowable2.
			if (flowable.getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(SymbolCatalog.RefAdded).getHead() != Globals.FALSE)
				{
					flowable = Globals.FALSE;
				}
				else
				{
					flowable = Globals.TRUE;
				}
				flowable2 = flowable;
			}
			else
			{
				flowable2 = Globals.FALSE;
			}
			// For example, if ReportManager is present and RefAdded is TRUE, flowable2 is FALSE,
			// so TRUE is returned and nothing is registered again.
			if (flowable2.getHead() == Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return (Flowable) this.RegisterReference(env, globals);
			}
		}

		public Flowable RegisterReference(Environment env, Globals globals)
		{
			// Applies ReportManager's AddReference, obtained through MUtils.the_sexecuting, to
			// CompleteName, and forces it so the call runs before the flag is set.
			MUtils.the_sexecuting(SymbolCatalog.AddReference, env.lookupVariable(SymbolCatalog.ReportManager)).apply(((Flowable) env.lookupVariable(SymbolCatalog.CompleteName)).crossCons(Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Setting RefAdded makes later AddReferenceBody calls skip registration.
			return (Flowable) env.setVariable(SymbolCatalog.RefAdded, Globals.TRUE);
		}

		/// <summary>
		/// Binds NewType to the single argument; any other arity gives the empty stream.
		/// </summary>
		public Flowable MatchNewType(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Copies the matched NewType into OriginalType.
		/// </summary>
		public Flowable SetOriginalTypeBody(Environment env, Globals globals)
		{
			return (Flowable) env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}

		public int closureid = 0;
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env) 
		{
			closureid = cid;
		}

		/// <summary>
		/// Follows the same dispatch and failure rules as ControlClosure3.apply.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable filter = null;
			Flowable flowable = null;
			bool flag;
			switch (closureid)
			{
				
				case 3:
					flag = !(args == Compound.nil);
					if (!flag)
					{
						flowable = (Flowable) PairFrame.nil;
						filter = (Flowable) this.ReduceBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
					break;
				
				case 2:
					flag = !(args == Compound.nil);
					if (!flag)
					{
						flowable = (Flowable) PairFrame.nil;
						filter = (Flowable) this.GetStrBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
					break;
				
				case 1:
					flowable = (Flowable) this.MatchCompleteName(args, env, globals);
					flag = flowable != KStream.theEmptyStream;
					if (flag)
					{
						filter = (Flowable) this.AddReferenceBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					break;
				
				case 0:
					flowable = (Flowable) this.MatchNewType(args, env, globals);
					flag = flowable != KStream.theEmptyStream;
					if (flag)
					{
						filter = (Flowable) this.SetOriginalTypeBody((Environment) env.adjoin((Frame)(object) flowable.getHead()), globals);
					}
					break;
				
			}
			// Same fallback as ControlClosure3: the empty stream for Callxoperator, exp itself
			// when it is a SymbolAtom, and an exception otherwise.
			flag = flowable != KStream.theEmptyStream;
			if (!flag)
			{
				flag = exp != SymbolCatalog.Callxoperator;
				if (!flag)
				{
					filter = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!flag)
					{
						filter = (Flowable) exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return filter;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(this.closureid, env, null);
		}
	}

/// <summary>
/// Type constructor whose instances are set up by execbody, with arguments matched into Name and
/// Params.
/// </summary>
[Serializable]
public class BootstrapType : TypeConstructor
{
	/// <summary>
	/// Binds functor to a new instance; the constructor also binds VbUserType to that same
	/// instance.
	/// </summary>
	public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
	{
		return (Flowable) env.defineVariable(functor, new BootstrapType(env, globals));
	}

	/// <summary>
	/// Method registration happens only while env reports it is not initialized, but the variable
	/// defaults below are defined on every call.
	/// </summary>
	public override void execbody(Environment env, Globals globals)
	{
		if (!env.IsInitialized())
		{
			env.defineMethod(SymbolCatalog.SetOriginalType, (Flowable) new QueryClosure2(0, env, globals));
			env.defineMethod(SymbolCatalog.GetStr, (Flowable) new QueryClosure2(2, env, globals));
			env.defineMethod(SymbolCatalog.Reduce, (Flowable) new QueryClosure2(3, env, globals));
			env.defineMethod(SymbolCatalog.SetDoNotApplyAlias, (Flowable) new ControlClosure3(0, env, globals));
			env.defineMethod(SymbolCatalog.ForceToComInterop, (Flowable) new ControlClosure3(1, env, globals));
			env.defineMethod(SymbolCatalog.SetProcessedAsp, (Flowable) new ControlClosure3(2, env, globals));
			env.defineMethod(SymbolCatalog.Lprint, (Flowable) new ControlClosure3(3, env, globals));
			env.defineMethod(SymbolCatalog.SetTypeDotLeftSide, (Flowable) new RuleClosure(0, env, globals));
			env.defineMethod(SymbolCatalog.SetTyperDeclaredWithNew, (Flowable) new RuleClosure(1, env, globals));
			env.defineMethod(SymbolCatalog.SetRequiresAClass, (Flowable) new RuleClosure(2, env, globals));
			env.defineMethod(SymbolCatalog.SetCompleteName, (Flowable) new RuleClosure(3, env, globals));
			env.defineMethod(SymbolCatalog.SetInnerCollectionType, (Flowable) new QueryClosure3(0, env, globals));
			env.defineMethod(SymbolCatalog.SetInnerCollectionKeyType, (Flowable) new QueryClosure3(1, env, globals));
			// GetStr, SetInfo, SetModule and GetInterfaceQualification each get two closures, so
			// the order of these calls is kept as written.
			env.defineMethod(SymbolCatalog.GetStr, (Flowable) new QueryClosure3(2, env, globals));
			env.defineMethod(SymbolCatalog.SetInfo, (Flowable) new QueryClosure3(3, env, globals));
			env.defineMethod(SymbolCatalog.SetInfo, (Flowable) new ClauseClosure(0, env, globals));
			env.defineMethod(SymbolCatalog.SetModule, (Flowable) new ClauseClosure(1, env, globals));
			env.defineMethod(SymbolCatalog.SetModule, (Flowable) new ClauseClosure(2, env, globals));
			env.defineMethod(SymbolCatalog.Clone, (Flowable) new ClauseClosure(3, env, globals));
			env.defineMethod(SymbolCatalog.ChangeToInterface, (Flowable) new LogicClosure(0, env, globals));
			env.defineMethod(SymbolCatalog.GetInterfaceQualification, (Flowable) new LogicClosure(1, env, globals));
			env.defineMethod(SymbolCatalog.GetInterfaceQualification, (Flowable) new LogicClosure(2, env, globals));
			env.defineMethod(SymbolCatalog.AddRef, (Flowable) new LogicClosure(3, env, globals));
			env.defineMethod(SymbolCatalog.ToResult, (Flowable) new QueryRuleClosure(0, env, globals));
		}
		// Defaults use NegativeOneAtom for unset name-like values and FALSE for flags.
		env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
		env.defineVariable(SymbolCatalog.DoNotApplyAlias, Globals.FALSE);
		env.defineVariable(SymbolCatalog.IsForcedToComInterop, Globals.FALSE);
		env.defineVariable(SymbolCatalog.ProcessedAsp, Globals.FALSE);
		env.defineVariable(SymbolCatalog.Module, UpgradeAtoms.NegativeOneAtom);
		env.defineVariable(SymbolCatalog.SymbolType, UpgradeAtoms.NegativeOneAtom);
		env.defineVariable(SymbolCatalog.IsMapping, Globals.FALSE);
		env.defineVariable(SymbolCatalog.CompleteName, UpgradeAtoms.NegativeOneAtom);
		// Takes its value from Name, so Name must already be visible in env, for example from the
		// frame built by match.
		env.defineVariable(SymbolCatalog.RenamedName, env.lookupVariable(SymbolCatalog.Name));
		env.defineVariable(SymbolCatalog.Info, Compound.nil);
		env.defineVariable(SymbolCatalog.TypeDotLeftSide, UpgradeAtoms.NegativeOneAtom);
		env.defineVariable(SymbolCatalog.TyperDeclaredWithNew, Globals.FALSE);
		env.defineVariable(SymbolCatalog.RequiresAClass, Globals.FALSE);
		// AmpVariant is called once for each of the two collection-type variables, so each one
		// gets its own result.
		env.defineVariable(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, (Flowable) null, globals));
		env.defineVariable(SymbolCatalog.InnerCollectionKeyType, env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, (Flowable) null, globals));
		env.defineVariable(SymbolCatalog.ChangeInterface, Globals.FALSE);
		// Forced so RefAdded and AddReference exist as soon as execbody returns.
		this.DefineAddReference(env, globals).forceAllSolutions();
	}

	/// <summary>
	/// Resets RefAdded to FALSE and binds AddReference as a per-instance variable holding
	/// QueryClosure2 case 1.
	/// </summary>
	public Flowable DefineAddReference(Environment env, Globals globals)
	{
		((Sexp) env.defineVariable(SymbolCatalog.RefAdded, Globals.FALSE)).forceAllSolutions();
		return (Flowable) env.defineVariable(SymbolCatalog.AddReference, new QueryClosure2(1, env, globals));
	}

	/// <summary>
	/// An empty argument list does not match; otherwise the first element becomes Name and the rest
	/// goes to MatchParams.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (!(exp == Compound.nil))
		{
			frame = frame.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return (Flowable) this.MatchParams(exp, exp, frame, env, globals);
	}

	/// <summary>
	/// Binds Params to a segment over the remaining arguments; for example (Foo a b) gives Name=Foo
	/// and Params=(a b), and (Foo) gives an empty segment.
	/// </summary>
	public Flowable MatchParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return (Flowable) (cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil))));
	}

	/// <summary>
	/// Sets the inherited env, globals and type fields, and registers this instance under
	/// VbUserType in e.
	/// </summary>
	public BootstrapType(Environment e, Globals g) : base(SymbolCatalog.AmpType) 
	{
		env = e;
		globals = g;
		type = SymbolCatalog.VbUserType;
		e.defineVariable(SymbolCatalog.VbUserType, (Flowable) this);
	}
}
}
