/*
 * Runs one runtime closure whose behaviour is chosen by closureid among four clauses. Each clause
 * checks the shape of the argument list, builds a frame of bindings, and runs a body in env
 * extended by that frame. Clauses 1 and 2 take exactly one argument: a nil argument yields nil
 * under clause 1, and any single value becomes the new Module under clause 2. Clause 3 takes no
 * arguments and derives a NewType from Name, copying settings from Self. Clause 0 takes one Bag
 * expression, and call serves as the flatmap callback that continues it; when a shape check fails,
 * apply falls back on exp.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable]
	public class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the clause that apply runs; ids 0 to 3 have handlers, and getcopy carries the id
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Each case sets condition to a frame (or stream of frames) when args fit, or to
		/// KStream.theEmptyStream when they do not; the body runs only on a match, in env adjoined
		/// with the head frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
			switch (closureid)
			{
				case 3:
					// Clause 3 matches only an empty argument list; it binds nothing, so the
					// adjoined frame is the empty PairFrame.nil.
					if(args == Compound.nil)
					{
						condition = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ExecuteBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)condition.getHead()), globals);
					}
					else
					{
						condition = KStream.theEmptyStream;
					}
					break;
				case 2:
					// Clause 2 needs exactly one argument, bound as NewModuleName, which
					// AssignResult then copies into Module.
					condition = this.BindFirstArgument(args, env, globals);
					if(condition != KStream.theEmptyStream)
					{
						result = this.AssignResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)condition.getHead()), globals);
					}
					break;
				case 1:
					// Clause 1 needs exactly one argument that is itself nil; EmptyList then
					// answers nil.
					condition = this.ValidateArguments(args, env, globals);
					if(condition != KStream.theEmptyStream)
					{
						result = this.EmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)condition.getHead()), globals);
					}
					break;
				case 0:
					// Clause 0 may produce a stream of frames, since DispatchFirst flatmaps over
					// the Bag match.
					condition = this.DispatchFirst(args, env, globals);
					if(condition != KStream.theEmptyStream)
					{
						// Outside Callxoperator only the first frame is processed; under
						// Callxoperator every frame is processed through call label 1 and the
						// results are flattened.
						if(exp != SymbolCatalog.Callxoperator)
						{
							result = this.ProcessBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)condition.getHead()), globals);
						}
						else
						{
							result = condition
								.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
									this	, 1	, new Object[]{
											globals	}))
										;
						}
					}
					break;
			}
			// Fallback when no clause matched: under Callxoperator the answer is no solutions, a
			// symbol evaluates to itself, and any other expression is rejected.
			if (condition == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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
		/// Continuation for the flatmap calls in this class; label picks the step and state holds
		/// the values captured when the GenericInternalFunction was built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1:
					// Label 1 gets globals in state[0] and one frame as arg; the adjoined
					// environment is also stored in the static InternalFunction.addjoinresult
					// before ProcessBindings runs in it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = this.ProcessBindings(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// Label 0 gets state as {exp, env, globals} from ResolveAndFlatten and adds
					// NewInfo to the frame produced by CheckFunctor.
					result = this.AddExpressionBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Gives the same clause bound to another environment; closureid is the only state carried
		/// over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseClosure(closureid, env, null);
		}
		/// <summary>
		/// Each statement ends with forceAllSolutions so its stream is run before the next
		/// statement reads the variables it defines or sets.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// NewType is the result of applying the AmpType value to a one-element list holding
			// Name.
			env
				.defineVariable(SymbolCatalog.NewType,
					env
						.lookupVariable(SymbolCatalog.AmpType)
						.apply(env.lookupVariable(SymbolCatalog.Name)
								.crossCons(Compound.nil),
							null , globals))
				.forceAllSolutions();
			// This step and the two after it each read a setting from Self (Info, inner collection
			// type, inner collection key type) and pass it to the matching setter on NewType.
			MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.NewType))
				.apply(MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.Self))
						.crossCons(Compound.nil),
					null , globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolCatalog.SetInnerCollectionType, env.lookupVariable(SymbolCatalog.NewType))
				.apply(MUtils.the_sexecuting(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.Self))
						.crossCons(Compound.nil),
					null , globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolCatalog.SetInnerCollectionKeyType, env.lookupVariable(SymbolCatalog.NewType))
				.apply(MUtils.the_sexecuting(SymbolCatalog.InnerCollectionKeyType, env.lookupVariable(SymbolCatalog.Self))
						.crossCons(Compound.nil),
					null , globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NewType);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matches a list of exactly one element; an empty list or two or more elements give no
			// solutions.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewModuleName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result is the stream returned by setVariable, not forced here.
			return env.setVariable(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.NewModuleName));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// For example a list holding only nil matches and yields an empty frame, while a list
			// holding one symbol does not.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Same one-element check as BindFirstArgument, but the single element is then matched as a
		/// Bag expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirst(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.ResolveAndFlatten(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// exp is captured in the callback state so that each frame from CheckFunctor also gets the
		/// whole Bag expression bound as NewInfo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAndFlatten(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result0 = null;
			result0 = this.CheckFunctor(exp, cframe, env, globals);
			return
				result0
					.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
						this	, 0	, new Object[]{
							exp	, env	, globals	}))
					;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewInfo, exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The matched expression has the Bag functor, so its cdr is the list of that functor's
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				return this.BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For example an argument list of a, b, c binds NewModule=a, NewType=b, NewMapping=c;
			// a list of two or four items gives no solutions.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewModule, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewMapping, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The order matters: HasMatch reads SymbolType, and both name builders read Module, so
		/// both must be set first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindings(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.NewModule))
				.forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbolType, env.lookupVariable(SymbolCatalog.NewType))
				.forceAllSolutions();
			// IsMapping is TRUE only when NewMapping is not FALSE and IsForcedToComInterop is
			// FALSE; all other combinations give FALSE.
			env
				.setVariable(SymbolCatalog.IsMapping, env.lookupVariable(SymbolCatalog.NewMapping).getHead() != Globals.FALSE
					? env.lookupVariable(SymbolCatalog.IsForcedToComInterop).getHead() != Globals.FALSE
						? Globals.FALSE
						: Globals.TRUE
					: Globals.FALSE)
				.forceAllSolutions();
			// CompleteName becomes the qualified CompName when SymbolType is a TypeDefinition
			// form, or just Module otherwise; both branches also set RenamedName.
			env
				.setVariable(SymbolCatalog.CompleteName, this.HasMatch(env, globals).getHead() == Globals.FALSE
					? this.BuildSimpleResult(env, globals)
					: this.BuildResult(env, globals))
				.forceAllSolutions();
			// Info is set last, and its stream is this clause's result.
			return env.setVariable(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.NewInfo));
		}
		/// <summary>
		/// Only whether SymbolType matches is used; the frame built by MatchExpression is dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.SymbolType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result1 = this.MatchExpression(exp, cframe, env, globals);
			if (result1 != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				result1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDefinition)) != null)
			{
				return this.MatchSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Content to a segment spanning the whole list after the TypeDefinition functor.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Content, new SegmentAtom(exp, Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// NewModuleName is the renaming table's entry for Module, looked up with Module as
			// both name arguments and the table's UserType.
			env.defineVariable(SymbolCatalog.NewModuleName, MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable))
					.apply(env.lookupVariable(SymbolCatalog.Module)
							.crossCons(env.lookupVariable(SymbolCatalog.Module)
									.crossCons(MUtils.the_sexecuting(SymbolCatalog.UserType, env.lookupVariable(SymbolCatalog.RenamingTable))
											.crossCons(Compound.nil))),
						null , globals))
				.forceAllSolutions();
			// CompName joins Module, the separator text and Name, e.g. Module M and Name T give M,
			// the separator, then T.
			env
				.defineVariable(SymbolCatalog.CompName, env.lookupVariable(SymbolCatalog.StringAppend)
						.apply(env.lookupVariable(SymbolCatalog.Module).crossCons(UpgradeAtoms.DotSeparatorText.crossCons(env.lookupVariable(SymbolCatalog.Name)
									.crossCons(Compound.nil))),
							null , globals))
				.forceAllSolutions();
			// When Module differs from CurrentModuleName, the renamed type name is prefixed with
			// the renamed module name and the separator.
			if (env.lookupVariable(SymbolCatalog.IsEqual)
					.apply(env.lookupVariable(SymbolCatalog.Module)
							.crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName)
									.crossCons(Compound.nil)),
						null , globals).getHead() == Globals.FALSE)
			{
				env.setVariable(SymbolCatalog.RenamedName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NewModuleName).crossCons(UpgradeAtoms.DotSeparatorText.crossCons(MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable))
									.apply(env.lookupVariable(SymbolCatalog.CompName)
											.crossCons(env.lookupVariable(SymbolCatalog.Name)
													.crossCons(MUtils.the_sexecuting(SymbolCatalog.UserType, env.lookupVariable(SymbolCatalog.RenamingTable))
															.crossCons(Compound.nil))),
										null , globals)
									.crossCons(Compound.nil))),
								null , globals))
					.forceAllSolutions();
			}
			else
			{
				// Inside the current module the renamed name is the renaming table's entry for
				// CompName and Name alone, with no module prefix.
				env
					.setVariable(SymbolCatalog.RenamedName, MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable))
						.apply(env.lookupVariable(SymbolCatalog.CompName)
								.crossCons(env.lookupVariable(SymbolCatalog.Name)
										.crossCons(MUtils.the_sexecuting(SymbolCatalog.UserType, env.lookupVariable(SymbolCatalog.RenamingTable))
												.crossCons(Compound.nil))),
							null , globals))
					.forceAllSolutions();
			}
			// Returns the name built from the original Module and Name; the renamed form is kept
			// only in RenamedName.
			return env.lookupVariable(SymbolCatalog.CompName);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimpleResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Without a TypeDefinition match only the module is renamed, using the same lookup as
			// NewModuleName in BuildResult.
			env.setVariable(SymbolCatalog.RenamedName, MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable))
					.apply(env.lookupVariable(SymbolCatalog.Module)
							.crossCons(env.lookupVariable(SymbolCatalog.Module)
									.crossCons(MUtils.the_sexecuting(SymbolCatalog.UserType, env.lookupVariable(SymbolCatalog.RenamingTable))
											.crossCons(Compound.nil))),
						null , globals))
				.forceAllSolutions();
			// CompleteName receives the unrenamed Module in this case.
			return env.lookupVariable(SymbolCatalog.Module);
		}
	}
}
