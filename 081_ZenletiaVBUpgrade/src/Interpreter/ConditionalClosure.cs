/*
 * Defines pattern-matching type constructors and their closures for a Lisp-style runtime. Each
 * form's static Define method binds a new instance under a symbol the caller supplies, and the
 * constructor also registers the instance under RescueVbExpression. A form's match turns an
 * argument list into bindings held in a Frame, or returns KStream.theEmptyStream when the list
 * does not fit. On an environment that is not yet initialized, execbody attaches two closures of
 * the paired kind: closureid 0 under ExpressionType and closureid 1 under ResTo. Each closure's
 * apply accepts only an empty argument list and then looks up functions in its environment and
 * applies them to bound values; any other call falls back on the exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using ObjectModel = System.Collections.ObjectModel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Interpreter
{
	/// <summary>
	/// Type constructor created with LngValue; match splits a non-empty list into a head bound to
	/// SymbolX and a tail segment bound to IsType.
	/// </summary>
	[Serializable()] public class SegmentPatternForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternForm(env, globals));
		}
		
		public override  void execbody(Environment env, Globals globals)
		{
			// The IsInitialized guard means the two closures are attached only while the
			// environment is uninitialized; later runs add nothing.
			if ( !env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new SegmentClosure((int) 0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new SegmentClosure((int) 1, env, globals));
			};
		}
		
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			// On success the Frame itself is returned as the match result; on failure the empty
			// stream is returned instead.
			Frame frm = PairFrame.nil;
			if (! ReferenceEquals(exp, Compound.nil))
			{
				frm = (frm).addBinding(new Binding(LispSymbols.SymbolX, exp.car));
				exp = exp.cdr;
			}
			else
				{
				// An empty list has no head to bind, so the pattern fails without adding any
				// binding.
				return KStream.theEmptyStream;
			};
			// For the list (a b c), SymbolX is bound to a and the call receives (b c).
			return this.MatchSegment(exp, exp, frm, env, globals);
		}
		
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list, even when empty, is wrapped whole in a SegmentAtom with an empty
			// tail, so (b c) becomes one IsType value rather than separate bindings; the updated
			// frame is returned.
			return cframe = (cframe).addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, Compound.nil)));
		}
		
		public SegmentPatternForm(Environment e, Globals g) : base(LispSymbols.LngValue)
		{
			// type is RescueVbExpression for each form here, regardless of the symbol passed to
			// the base constructor.
			env = e; globals = g ; type = LispSymbols.RescueVbExpression;
			// Registration happens in the constructor, so creating the form changes e even without
			// a call to DefineSegmentPattern.
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
	
	/// <summary>
	/// Closure attached by ConditionalForm2; closureid selects which evaluation apply runs.
	/// </summary>
	[Serializable()] public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateCall(Environment env, Globals globals)
		{
			// Reads SymbolX, the same name ConditionalForm2.match binds to the list head, and
			// applies the OctValueArrow function to an argument list built from it with crossCons.
			return env.lookupVariable(LispSymbols.OctValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable EvaluateBranch(Environment env, Globals globals)
		{
			// The head of the IsEmptySegment result is compared by reference with the
			// Globals.FALSE object. On a match, SegmentFirst is applied to the IsType value; any
			// other head leads to a call to Integer with no arguments.
			return ((env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(Compound.nil), null, globals) : env.lookupVariable(LispSymbols.Integer).apply(Compound.nil, null, globals));
		}
		
		#pragma warning disable
		/// <summary>
		/// Set by execbody to 0 for the ExpressionType method and 1 for ResTo; any other value
		/// skips both cases, so apply returns null.
		/// </summary>
		public  int closureid = 0;
		#pragma warning restore
		
		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
				{
				case 1: 
					// Only an empty argument list is accepted; any argument sets frames to the
					// empty stream, which routes to the fallback below.
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						// Evaluation runs in the closure's environment adjoined with the head of
						// the empty PairFrame, so the call itself adds no bindings.
						result = this.EvaluateCall(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				case 0: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateBranch(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				};
			// frames equals the empty stream only when the argument check failed; after a
			// successful evaluation, result is kept as computed.
			if ( !ReferenceEquals(frames, KStream.theEmptyStream))
			{
				;
			}
			else
				{
				// On a rejected call, exp decides the outcome. The Callxoperator symbol yields the
				// empty stream, any other SymbolAtom is returned as is, and anything else,
				// including null, raises OutOfTheLanguageException.
				if ( ReferenceEquals(exp, LispSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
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
			};
			return result;
		}
		
		public override  ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but takes the given environment; the null globals has no
			// effect because the constructor does not store it.
			return new ConditionalClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same head and tail matching as SegmentPatternForm, but created with OctValue and attaching
	/// ConditionalClosure instances.
	/// </summary>
	[Serializable()] public class ConditionalForm2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineConditionalForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ConditionalForm2(env, globals));
		}
		
		public override  void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new ConditionalClosure((int) 0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new ConditionalClosure((int) 1, env, globals));
			};
		}
		
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			if (! ReferenceEquals(exp, Compound.nil))
			{
				frm = (frm).addBinding(new Binding(LispSymbols.SymbolX, exp.car));
				exp = exp.cdr;
			}
			else
				{
				return KStream.theEmptyStream;
			};
			return this.MatchRest(exp, exp, frm, env, globals);
		}
		
		public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// As in MatchSegment, the list after the head, even if empty, becomes a single
			// SegmentAtom bound to IsType.
			return cframe = (cframe).addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, Compound.nil)));
		}
		
		public ConditionalForm2(Environment e, Globals g) : base(LispSymbols.OctValue)
		{
			env = e; globals = g ; type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
	
	/// <summary>
	/// Follows the same apply protocol as ConditionalClosure, differing only in applying
	/// HexValueArrow for closureid 1.
	/// </summary>
	[Serializable()] public class AlternativeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateSequence(Environment env, Globals globals)
		{
			// Applies HexValueArrow to the SymbolX value, the name AlternativeForm.match binds to
			// the list head.
			return env.lookupVariable(LispSymbols.HexValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable EvaluateAlternative(Environment env, Globals globals)
		{
			// Uses the same reference test against Globals.FALSE as
			// ConditionalClosure.EvaluateBranch, choosing between SegmentFirst on IsType and a
			// call to Integer with no arguments.
			return ((env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(Compound.nil), null, globals) : env.lookupVariable(LispSymbols.Integer).apply(Compound.nil, null, globals));
		}
		
		#pragma warning disable
		public  int closureid = 0;
		#pragma warning restore
		
		public AlternativeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
				{
				case 1: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateSequence(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				case 0: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateAlternative(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				};
			if ( !ReferenceEquals(frames, KStream.theEmptyStream))
			{
				;
			}
			else
				{
				// Same fallback on a rejected call: Callxoperator gives the empty stream, another
				// symbol is echoed back, and anything else throws.
				if ( ReferenceEquals(exp, LispSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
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
			};
			return result;
		}
		
		public override  ClosureAtom getcopy(Environment env)
		{
			return new AlternativeClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Head and tail matcher created with HexValue; its execbody attaches AlternativeClosure
	/// instances.
	/// </summary>
	[Serializable()] public class AlternativeForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineAlternativeForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new AlternativeForm(env, globals));
		}
		
		public override  void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new AlternativeClosure((int) 0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new AlternativeClosure((int) 1, env, globals));
			};
		}
		
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			if (! ReferenceEquals(exp, Compound.nil))
			{
				frm = (frm).addBinding(new Binding(LispSymbols.SymbolX, exp.car));
				exp = exp.cdr;
			}
			else
				{
				return KStream.theEmptyStream;
			};
			return this.MatchAlternativeRest(exp, exp, frm, env, globals);
		}
		
		public Flowable MatchAlternativeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the tail after the head as one SegmentAtom under IsType and returns the frame
			// as the match.
			return cframe = (cframe).addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, Compound.nil)));
		}
		
		public AlternativeForm(Environment e, Globals g) : base(LispSymbols.HexValue)
		{
			env = e; globals = g ; type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
	
	/// <summary>
	/// Closure attached by SingleItemForm; it reads CharValue rather than the SymbolX and IsType
	/// pair.
	/// </summary>
	[Serializable()] public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateFirst(Environment env, Globals globals)
		{
			// Applies CharConstantArrow to the single element that SingleItemForm.match binds to
			// CharValue.
			return env.lookupVariable(LispSymbols.CharConstantArrow).apply(env.lookupVariable(LispSymbols.CharValue).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable EvaluateFallback(Environment env, Globals globals)
		{
			// Uses no bindings and calls the Char function with no arguments.
			return env.lookupVariable(LispSymbols.Char).apply(Compound.nil, null, globals);
		}
		
		#pragma warning disable
		public  int closureid = 0;
		#pragma warning restore
		
		public SequenceClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Rejects any non-empty argument list, then runs EvaluateFirst for closureid 1 or
		/// EvaluateFallback for closureid 0.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
				{
				case 1: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateFirst(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				case 0: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateFallback(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				};
			if ( !ReferenceEquals(frames, KStream.theEmptyStream))
			{
				;
			}
			else
				{
				if ( ReferenceEquals(exp, LispSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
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
			};
			return result;
		}
		
		public override  ClosureAtom getcopy(Environment env)
		{
			return new SequenceClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor created with CharConstant that matches one-element lists only.
	/// </summary>
	[Serializable()] public class SingleItemForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineSingleItemForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleItemForm(env, globals));
		}
		
		public override  void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new SequenceClosure((int) 0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new SequenceClosure((int) 1, env, globals));
			};
		}
		
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			// Exactly one element is required: (x) binds CharValue to x, while both () and (x y)
			// return the empty stream.
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				frm = (frm).addBinding(new Binding(LispSymbols.CharValue, exp.car));
				// The frame holding only CharValue is the whole match result; no segment binding
				// is made.
				return frm;
			}
			else
				{
				return KStream.theEmptyStream;
			}
		}
		
		public SingleItemForm(Environment e, Globals g) : base(LispSymbols.CharConstant)
		{
			env = e; globals = g ; type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
	
	/// <summary>
	/// Follows the same apply protocol as the other closures: AddressofArrow on Funid for closureid
	/// 1, and a call to Variant with no arguments for closureid 0.
	/// </summary>
	[Serializable()] public class DefaultClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateSecond(Environment env, Globals globals)
		{
			// Applies AddressofArrow to an argument list built from the Funid value.
			return env.lookupVariable(LispSymbols.AddressofArrow).apply(env.lookupVariable(LispSymbols.Funid).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable EvaluateDefault(Environment env, Globals globals)
		{
			// Uses no bindings and calls the Variant function with no arguments.
			return env.lookupVariable(LispSymbols.Variant).apply(Compound.nil, null, globals);
		}
		
		#pragma warning disable
		public  int closureid = 0;
		#pragma warning restore
		
		public DefaultClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
				{
				case 1: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateSecond(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				case 0: 
					if ( !ReferenceEquals(args, Compound.nil))
					{
						frames = KStream.theEmptyStream;
					}
					else
						{
						frames = PairFrame.nil;
						result = this.EvaluateDefault(env.adjoin((Frame) frames.getHead()), globals);
					};
					break;
				};
			if ( !ReferenceEquals(frames, KStream.theEmptyStream))
			{
				;
			}
			else
				{
				// A rejected call returns the empty stream for Callxoperator, echoes another
				// symbol, and throws for any other exp.
				if ( ReferenceEquals(exp, LispSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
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
			};
			return result;
		}
		
		public override  ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and binds to the given environment.
			return new DefaultClosure(closureid, env, null);
		}
	}
}
