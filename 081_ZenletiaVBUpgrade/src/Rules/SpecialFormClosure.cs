/*
 * A single closure class acts as four special forms by dispatching on closureid. The forms read
 * TheType, assign it from one argument, run a format step on Expression, or build a Funcall from
 * Expression and Type. apply first checks the argument shape: no arguments for ids 0, 2 and 3, and
 * exactly one for id 1. On a mismatch it falls back to the empty stream, to the expression itself
 * if that is a symbol, or to an exception. getcopy rebinds the same id to another environment.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VBCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
namespace Zenletia.VBUpgrade.Rules
{
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		public Flowable ComposeAndApply( Environment env, Globals globals)
		{
// Three items are chained with crossCons and passed to Funcall: IdSymbol applied to a cached
// one-element compound (built on first use and kept in AtomConstants.m68868), ArrowRes applied to
// Expression, and ArrowRes applied to Type.
Flowable result = env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(AtomConstants.m68868 != null ? AtomConstants.m68868 : (AtomConstants.m68868 = new Compound((Sexp)AtomConstants.z168867, Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			
			return result;
		}
		
		public Flowable ExecuteSequence( Environment env, Globals globals)
		{
// FormatExpression is wrapped through MUtils.the_sexecuting with GetExpr, then applied to a
// one-element list holding Expression.
Flowable result = MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals);
			
			return result;
		}
		
		public Flowable BindSingleArgument(VBCompound exp,  Environment env,  Globals globals)
		{
			Flowable result = null;
			
			Frame newframe = PairFrame.nil;
			// Exactly one argument means a non-nil list whose cdr is nil; zero arguments, or two
			// or more, yield the empty stream.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				newframe = newframe.addBinding(new Binding(CommonSymbols.NewType, (Flowable)exp.car));
				result = newframe;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		
		public Flowable AssignValue( Environment env, Globals globals)
		{
// NewType comes from BindSingleArgument, and TheType must already exist, since execbody defines
// it.
Flowable result = env.setVariable(CommonSymbols.TheType, env.lookupVariable(CommonSymbols.NewType));
			
			return result;
		}
		
		public Flowable LookupValue( Environment env, Globals globals)
		{
Flowable result = env.lookupVariable(CommonSymbols.TheType);
			
			return result;
		}
		/// <summary>
		/// Chooses which branch apply runs; it is fixed at construction and carried over by
		/// getcopy.
		/// </summary>
		public int closureid;
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(VBCompound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			// For an id outside 0 to 3 no case runs, newenv stays null, and apply returns null.
			Flowable newenv = null; switch(closureid)
			{
				case 3:
				{
					if (args == Compound.nil)
					{
						Frame _frame11 = PairFrame.nil;
						newenv = _frame11;
						// The body runs in the closure's env, adjoined with the head of an empty
						// frame.
						result = ComposeAndApply(env.adjoin((Frame)_frame11.getHead()),  globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:
				{
					if (args == Compound.nil)
					{
						Frame _frame9 = PairFrame.nil;
						newenv = _frame9;
						result = ExecuteSequence(env.adjoin((Frame)_frame9.getHead()),  globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					newenv = BindSingleArgument(args,  env,  globals);
					// Only a successful bind runs AssignValue; otherwise newenv is the empty
					// stream and the fallback below applies.
					if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						Flowable _frame6 = newenv;
						result = AssignValue(env.adjoin((Frame)_frame6.getHead()),  globals);
						
					}
					break;
				}
				case 0:
				{
					if (args == Compound.nil)
					{
						Frame _frame3 = PairFrame.nil;
						newenv = _frame3;
						result = LookupValue(env.adjoin((Frame)_frame3.getHead()),  globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
}
			
			// Reached only on a shape mismatch: Callxoperator gives the empty stream, any other
			// symbol is returned unevaluated, and anything else throws.
			if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor ignores globals, so passing null has no effect.
			return new SpecialFormClosure(this.closureid, env, null);
		}
	}
}
