/*
 * Defines a closure atom whose integer id picks one of four matching-and-evaluation behaviours for
 * its arguments. In each case, apply first matches the argument list into binding frames, or into
 * the empty stream when the shape does not fit. It then evaluates in the closure's environment
 * extended with a matched frame. When the calling expression is SymbolCatalog.Callxoperator, ids 1
 * and 3 run over every matched frame through flatmap, and call handles those callbacks by label.
 * Id 1 evaluates a functor over its mapped arguments, building fresh id 2 closures along the way.
 * Id 3 appends generated declaration and creation forms to two environment variables.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	[Serializable()]
	public class SymbolCatalogClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 0 evaluates one argument, 1 evaluates one structure, 2
		/// evaluates one mapped element depth first, and 3 emits a declaration; any other value
		/// leaves value null, so apply returns null.
		/// </summary>
		public int closureid;
		
		public SymbolCatalogClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Without Callxoperator only the first matched frame is used. On no match, Callxoperator
		/// yields the empty stream, a symbol expression is returned unchanged, and anything else
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnvalue = null;
			Flowable value = null;
			if (closureid == 2)
			{
				value = MatchMappedArgument(args, env, globals);
				if (value != KStream.theEmptyStream)
				{
					returnvalue = EvalMappedArgument(env.adjoin((Frame)value.getHead()), globals);
				}
			}
			else if (closureid == 3)
			{
				value = MatchDeclaration(args, env, globals);
				if (value != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.Callxoperator)
					{
						returnvalue = EmitDeclarationAndCreation(env.adjoin((Frame)value.getHead()), globals);
					}
					else
					{
						returnvalue = value.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
			}
			else if (closureid == 1)
			{
				value = MatchSingleStructure(args, env, globals);
				if (value != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.Callxoperator)
					{
						returnvalue = EvalFunctorAndRest(env.adjoin((Frame)value.getHead()), globals);
					}
					else
					{
						returnvalue = value.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
			}
			else if (closureid == 0)
			{
				value = MatchSingleArgument(args, env, globals);
				if (value != KStream.theEmptyStream)
				{
					returnvalue = EvalArgument(env.adjoin((Frame)value.getHead()), globals);
				}
			}
			if (value == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					returnvalue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnvalue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnvalue;
		}
		
		/// <summary>
		/// Callback for the GenericInternalFunction instances built in this class. Labels 1 and 2
		/// mirror apply's ids 1 and 3 for one frame and leave the adjoined environment in the
		/// static InternalFunction.addjoinresult. Label 0 expects state to be { expression,
		/// environment, globals }.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnvalue = null;
			if (label == 2)
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnvalue = EmitDeclarationAndCreation(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			else if (label == 1)
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnvalue = EvalFunctorAndRest(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			else if (label == 0)
			{
				returnvalue = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			return returnvalue;
		}
		
		/// <summary>
		/// The globals argument is passed as null; the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SymbolCatalogClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Needs at least two arguments. For (a T p q), Name is a, TypeNameField is T and
		/// ConstructorParams is the segment (p q); (a T) gives an empty segment, and fewer
		/// arguments give the empty stream.
		/// </summary>
		public Flowable MatchDeclaration(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeNameField, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindConstructorParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConstructorParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame itself is returned as the single match result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.ConstructorParams, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Reads Name, TypeNameField and ConstructorParams from the frame bound by
		/// MatchDeclaration.
		/// </summary>
		public Flowable EmitDeclarationAndCreation(Environment env, Globals globals)
		{
			// Appends to AdditionalPreInitializecomponentDeclaration a PretranslatedKeyword form
			// wrapping VariableListDirective(PublicDirective(),
			// VariableDirective(VarDirective(Name), UserTypeDirective(TypeNameField)));
			// forceAllSolutions makes the update happen before the next step.
			env.setVariable(SymbolCatalog.AdditionalPreInitializecomponentDeclaration, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AdditionalPreInitializecomponentDeclaration).crossAppend(env.lookupVariable(SymbolCatalog.PretranslatedKeyword).apply(env.lookupVariable(SymbolCatalog.VariableListDirective).apply(env.lookupVariable(SymbolCatalog.PublicDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.VariableDirective).apply(env.lookupVariable(SymbolCatalog.VarDirective).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.TypeNameField).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Appends to AdditionalInitializecomponentObjectCreationStatements a ResArrowName form
			// of AssignKeyword(DotKeyword(ThisKeyword(), IdKeyword(Name)),
			// NewKeyword(ConstructorKeyword(TypeNameField), ParamKeyword(ConstructorParams...))),
			// returning setVariable's result.
			return env.setVariable(SymbolCatalog.AdditionalInitializecomponentObjectCreationStatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentObjectCreationStatements).crossAppend(env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ThisKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewKeyword).apply(env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(env.lookupVariable(SymbolCatalog.TypeNameField).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(env.lookupVariable(SymbolCatalog.ConstructorParams).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Accepts exactly one argument; zero or two or more give the empty stream.
		/// </summary>
		public Flowable MatchSingleStructure(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStructure((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable firstFrames = null;
			firstFrames = MatchWellFormedExpression(exp, cframe, env, globals);
			// Each frame from the well-formedness match is passed to call with label 0, which adds
			// OriginalStructure bound to exp as given, not to the form returned by
			// wfeCheckExpression.
			return firstFrames.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, (Flowable) exp));
			return cframe;
		}
		
		public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression returns null to reject; otherwise its result, assumed to be a
			// Compound, replaces exp for binding.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (f a b), Functor is f and Rest is the segment (a b); an empty list gives the empty
		/// stream.
		/// </summary>
		public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// NewRest maps a new id 2 closure, sharing this environment, over each element of Rest.
		/// Result evaluates Functor in the optimized environment and then applies that value to the
		/// NewRest elements. Both definitions are forced before Result is read back.
		/// </summary>
		public Flowable EvalFunctorAndRest(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new SymbolCatalogClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		/// <summary>
		/// Binds the single argument to X for depth-first evaluation; the shape check is the same
		/// as MatchSingleArgument.
		/// </summary>
		public Flowable MatchMappedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalMappedArgument(Environment env, Globals globals)
		{
			// EvalDepthFirst receives X alone, without the environment that EvalArgument passes.
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluates X against the optimized environment, forces the result into Result, then
		/// returns that variable's value.
		/// </summary>
		public Flowable EvalArgument(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
	}
}
