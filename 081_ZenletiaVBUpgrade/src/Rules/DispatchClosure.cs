/*
 * Defines a two-operand operation type for the Kablok runtime. ClosureTypeConstructor2 matches a
 * two-element expression into A and B. Its execbody installs four DispatchClosure methods and an
 * AssertClosure on the instance environment. Each DispatchClosure carries a closureid, and apply
 * uses it to pick one body after checking that the argument list fits that body. The bodies read
 * A, B, Type and other names from the environment the closure was built over, so the match
 * bindings and execbody definitions must exist before any method is called.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Rules
{
	[Serializable()]
	public class DispatchClosure : ClosureAtom
	{
		public Flowable InvokeHead( Environment env, Globals globals)
		{
			{
				// Passes the operands as the two-element list (A B) to whatever is bound to
				// ConstExpression in the environment.
				return env.lookupVariable( CommonSymbols.ConstExpression).apply( env.lookupVariable( CommonSymbols.A).crossCons( env.lookupVariable( CommonSymbols.B).crossCons( (Flowable) Compound.nil)), (Flowable) null, globals);
			}
		}
		public Flowable TestAndApply( Environment env, Globals globals)
		{
			{
				// Compares the head of GenerateCsharp with Globals.FALSE by reference. When they
				// match, the numeric type is computed from both operands through the symbol table;
				// otherwise AmpInteger is called with no arguments.
				if (env.lookupVariable( CommonSymbols.GenerateCsharp).getHead() == Globals.FALSE)
				{
					return MUtils.the_sexecuting( CommonSymbols.GetHighestNumericType, env.lookupVariable( CommonSymbols.SymbolTable)).apply( env.lookupVariable( CommonSymbols.A).crossCons( env.lookupVariable( CommonSymbols.B).crossCons( (Flowable) Compound.nil)), (Flowable) null, globals);
				}
				else
				{
					return env.lookupVariable( CommonSymbols.AmpInteger).apply( (Compound) Compound.nil, (Flowable) null, globals);
				}
			}
		}
		/// <summary>
		/// Succeeds only for a one-element list and binds that element to NewType. An empty list,
		/// or one with two or more elements, yields the empty stream, which apply treats as a
		/// failed match.
		/// </summary>
		public Flowable BindSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					frame = frame.addBinding( new Binding(CommonSymbols.NewType, (Flowable) exp.car));
					return frame;
				}
				return KStream.theEmptyStream;
			}
		}
		public Flowable SetArgumentVariable( Environment env, Globals globals)
		{
			{
				// Stores the new type in Type, the variable that execbody sets to
				// AtomConstants.DefaultType.
				return env.setVariable( CommonSymbols.Type, env.lookupVariable( CommonSymbols.NewType));
			}
		}
		public Flowable ApplyComposed( Environment env, Globals globals)
		{
			// Builds the text as formatted A, then OperatorText, then formatted B, joined by
			// StringAppend. Each operand is formatted by GetExpr run against FormatExpression.
			return env.lookupVariable( CommonSymbols.StringAppend).apply( MUtils.the_sexecuting( CommonSymbols.GetExpr, env.lookupVariable( CommonSymbols.FormatExpression)).apply( env.lookupVariable( CommonSymbols.A).crossCons( (Flowable) Compound.nil), (Flowable) null, globals).crossCons( ((Sexp) AtomConstants.OperatorText).crossCons( MUtils.the_sexecuting( CommonSymbols.GetExpr, env.lookupVariable( CommonSymbols.FormatExpression)).apply( env.lookupVariable( CommonSymbols.B).crossCons( (Flowable) Compound.nil), (Flowable) null, globals).crossCons( (Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Selects the body that apply runs: 0 is ApplyComposed, 1 is SetArgumentVariable, 2 is
		/// TestAndApply and 3 is InvokeHead.
		/// </summary>
		public int closureid = 0;
		public DispatchClosure( int cid, Environment env, Globals globals)
			: base( env)
		{
			closureid = cid;
		}
		public override Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal_70001 = null;
			Flowable resFrame = null;
			// An id outside 0 to 3 leaves both resFrame and the result null, so apply returns null
			// without reaching the fallback below.
			switch( closureid)
			{
				case 3: 
					if (args == Compound.nil)
					{
						resFrame = PairFrame.nil;
						retVal_70001 = InvokeHead( env.adjoin( (Frame) resFrame.getHead()), globals);
					}
					else
					{
						resFrame = KStream.theEmptyStream;
					}
					break;
				case 2: 
					if (args == Compound.nil)
					{
						resFrame = PairFrame.nil;
						retVal_70001 = TestAndApply( env.adjoin( (Frame) resFrame.getHead()), globals);
					}
					else
					{
						resFrame = KStream.theEmptyStream;
					}
					break;
				case 1: 
					resFrame = BindSingleArgument( args, env, globals);
					if (resFrame != KStream.theEmptyStream)
					{
						retVal_70001 = SetArgumentVariable( env.adjoin( (Frame) resFrame.getHead()), globals);
					}
					break;
				case 0: 
					if (args == Compound.nil)
					{
						resFrame = PairFrame.nil;
						retVal_70001 = ApplyComposed( env.adjoin( (Frame) resFrame.getHead()), globals);
					}
					else
					{
						resFrame = KStream.theEmptyStream;
					}
					break;
			}
			// Runs when the arguments did not fit the body. If exp is Callxoperator, the empty
			// stream is returned; any other symbol is returned unchanged; anything else raises
			// OutOfTheLanguageException.
			if (resFrame == KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.Callxoperator)
				{
					retVal_70001 = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retVal_70001 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException( exp);
				}
			}
			return retVal_70001;
		}
		public override ClosureAtom getcopy( Environment env)
		{
			// The copy keeps the id but takes the new environment and passes null globals, which
			// the constructor does not store.
			return new DispatchClosure( closureid, env, null);
		}
	}
	[Serializable()]
	public class ClosureTypeConstructor2 : TypeConstructor
	{
		public static Flowable Define( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, (Flowable) new ClosureTypeConstructor2( env, globals));
		}
		public override void execbody( Environment env, Globals globals)
		{
			// Methods are defined only on first initialization, but Type is reset to the default
			// on every execbody run.
			if (!env.IsInitialized())
			{
				env.defineMethod( CommonSymbols.GetStr, (Flowable) new DispatchClosure( 0, env, globals));
				env.defineMethod( CommonSymbols.SetType, (Flowable) new DispatchClosure( 1, env, globals));
				env.defineMethod( CommonSymbols.GetType, (Flowable) new DispatchClosure( 2, env, globals));
				env.defineMethod( CommonSymbols.ConstExpression, (Flowable) new DispatchClosure( 3, env, globals));
				env.defineMethod( CommonSymbols.ToRes, (Flowable) new AssertClosure( 0, env, globals));
			}
			env.defineVariable( CommonSymbols.Type, (Flowable) AtomConstants.DefaultType);
		}
		public override Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// For example, the list (x y) binds A to x and B to y. A list of any other length
			// returns the empty stream.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding( new Binding(CommonSymbols.A, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(CommonSymbols.B, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public ClosureTypeConstructor2( Environment e, Globals g)
			: base( CommonSymbols.AmpBackslashMinus)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbOperation;
			e.defineVariable( CommonSymbols.VbOperation, (Flowable) this);
		}
	}
}
