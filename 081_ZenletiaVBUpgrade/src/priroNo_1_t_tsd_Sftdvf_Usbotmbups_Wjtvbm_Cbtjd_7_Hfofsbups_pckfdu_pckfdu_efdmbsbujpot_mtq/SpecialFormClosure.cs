/*
 * Runs four built-in closures of an interpreted language, picked by closureid, each of which binds
 * its one argument into a new frame, adjoins that frame to the closure's environment and evaluates
 * a fixed body made of interpreter primitives looked up by symbol. Id 1 does the most: it splits
 * the argument into a functor and the rest, maps a new id-2 closure over the rest through
 * MapSegment, then evaluates the functor and applies it to the mapped elements. Steps that go on
 * over a stream of frames come back into this object through call, where a label picks the step
 * and a state array carries its arguments.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
	#pragma warning disable
	/// <summary>
	/// Instances differ only in closureid and the environment held by the base class, so getcopy
	/// can rebuild one on another environment.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure
		: ClosureAtom
	{
		public Flowable BindHead
			(Compound exp     , Environment env     , Globals globals     )	 
		{
			Frame frame18    = PairFrame.nil    ;
			// Only a list of exactly one element passes; an empty list or one with two or more
			// elements gives the empty stream, which apply takes as a failed match.
			if (!(exp     ==Compound.nil || exp     .cdr!=Compound.nil))
			{
				Sexp car        = exp     .car;
				string name22     = SymbolRegistry.TypeSymbol.getName();
				Flowable @value22     = (Flowable)car;
				frame18     = frame18    .addBinding(new Binding(name22    , value22    ));
				return frame18    ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyCrossProduct
			(Environment env     , Globals globals     )	 
		{
			// Computes Implements applied to a one-element list whose element is ResultArrow
			// applied to (Type), so the Type binding made by BindHead must already be in env.
			return env.lookupVariable(SymbolRegistry.ImplementsSymbol).apply(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals     ).crossCons(Compound.nil), null, globals     );
		}
		public Flowable EvaluateHead
			(Compound exp     , Environment env     , Globals globals     )	 
		{
			Frame frame25    = PairFrame.nil    ;
			// For a single argument (f a b), the frames produced bind Functor to f, Rest to a
			// segment over (a b) and OriginalStructure to (f a b).
			if (!(exp     ==Compound.nil || exp     .cdr!=Compound.nil))
			{
				return FlatMapResults
				(exp     .car, frame25    , env, globals     );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatMapResults
			(Sexp exp     , Frame cframe     , Environment env     , Globals globals     )	 
		{
			Flowable @extendResult24    = null    ;
			@extendResult24     = EvaluateExpression
			(exp     , cframe     , env     , globals     );
			Flowable @value27     = @extendResult24    ;
			
			int callid36     = 0;
			// The state order exp, env, globals must match the casts in call label 0, which gets
			// each frame that EvaluateExpression produces.
			object[] state36     = new object[3]{exp    , env, globals    };
			return @value27    .flatmap(new GenericInternalFunction(this, callid36    , state36    ));
		}
		public Flowable AddFrameBinding
			(Sexp exp     , Frame cframe     , Environment env     , Globals globals     )	 
		{
			string name30     = SymbolRegistry.OriginalStructureSymbol.getName();
			Flowable @value30     = (Flowable)exp    ;
			// Keeps the whole unsplit expression reachable under the OriginalStructure symbol next
			// to the Functor and Rest bindings.
			cframe = cframe.addBinding(new Binding(name30, value30    ));
			return cframe    ;
		}
		public Flowable EvaluateExpression
			(Sexp exp     , Frame cframe     , Environment env     , Globals globals     )	 
		{
			// exp is replaced by the checked form before the Compound cast; a null result ends in
			// the empty stream.
			if((exp=WfeHelper.wfeCheckExpression(exp     )) != null)
			{
				return EvaluateCompound
				((Compound)exp, cframe     , env     , globals     );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCompound
			(Compound exp     , Frame cframe     , Environment env     , Globals globals     )	 
		{
			// For (f a b), Functor is bound to f and exp moves on to (a b); an empty list has no
			// functor and yields the empty stream.
			if (!(exp     ==Compound.nil))
			{
				string name33     = SymbolRegistry.FunctorSymbol.getName();
				Flowable @value33     = (Flowable)exp     .car;
				cframe    = cframe    .addBinding(new Binding(name33, value33    ));
				exp     = exp     .cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindSegment
			(exp     , exp     , cframe    , env     , globals     );
		}
		public Flowable BindSegment
			(Compound exp     , Compound iseg     , Frame cframe     , Environment env     , Globals globals     )	 
		{
			string name41     = SymbolRegistry.RestSymbol.getName();
			// The segment runs from the list after the functor to nil, so (f) leaves Rest as an
			// empty segment.
			Flowable @value41     = new SegmentAtom(exp     , Compound.nil);
			return cframe = cframe    .addBinding(new Binding(name41, value41    ));
		}
		public Flowable DefineSolutions
			(Environment env     , Globals globals     )	 
		{
			string name47     = SymbolRegistry.NewRestSymbol.getName();
			// NewRest is MapSegment applied to a new id-2 closure and Rest, so each remaining
			// element goes through EvalDepthFirst; all its solutions are forced before the next
			// step reads it.
			Flowable @value47     = env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new SpecialFormClosure(2, env, globals     ).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossCons(Compound.nil)), null, globals     );
			((Sexp)env.defineVariable(name47, @value47    )).forceAllSolutions();
			string name53     = SymbolRegistry.ResultSymbol.getName();
			// Eval turns the functor into a value in the optimized environment, and that value is
			// applied to NewRest spliced in as the argument list by crossAppend; for (f a b) the
			// value of f gets a and b as processed.
			Flowable @value53     = env.lookupVariable(SymbolRegistry.EvalSymbol)
				.apply(env.lookupVariable(SymbolRegistry.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals     )
				.apply(env.lookupVariable(SymbolRegistry.NewRestSymbol).crossAppend(Compound.nil), null, globals     );
			((Sexp)env.defineVariable(name53, @value53    )).forceAllSolutions();
			// The result is read back through the environment rather than from value53.
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		public Flowable BindSingleArgument
			(Compound exp     , Environment env     , Globals globals     )	 
		{
			Frame frame55    = PairFrame.nil    ;
			if (!(exp     ==Compound.nil || exp     .cdr!=Compound.nil))
			{
				string name59     = SymbolRegistry.XSymbol.getName();
				Flowable @value59     = (Flowable)exp     .car;
				frame55     = frame55     .addBinding(new Binding(name59    , value59    ));
				return frame55     ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFirstArgument
			(Environment env     , Globals globals     )	 
		{
			// Body of id 2: the bound argument goes through the EvalDepthFirst primitive.
			return env.lookupVariable(SymbolRegistry.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals     );
		}
		public Flowable BindOperand
			(Compound exp     , Environment env     , Globals globals     )	 
		{
			Frame frame63    = PairFrame.nil    ;
			if (!(exp     ==Compound.nil || exp     .cdr!=Compound.nil))
			{
				string name67     = SymbolRegistry.XSymbol.getName();
				Flowable @value67     = (Flowable)exp     .car;
				frame63     = frame63     .addBinding(new Binding(name67    , value67    ));
				return frame63     ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable DefineOperand
			(Environment env     , Globals globals     )	 
		{
			string name69     = SymbolRegistry.ResultSymbol.getName();
			// Body of id 0: the bound argument is evaluated by Eval in the optimized environment,
			// and its solutions are forced before it is returned.
			Flowable @value69     = env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals     );
			((Sexp)env.defineVariable(name69, @value69    )).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}

		public override Flowable call
			(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Label 1 continues id 1 for one frame of a stream; label 0 adds the OriginalStructure
			// binding to a frame from EvaluateHead.
			switch (label)
			{
				case 1:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult and then passed to DefineSolutions.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineSolutions
					(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = AddFrameBinding
					((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the body apply runs: 0, 1, 2 or 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env     , Globals globals    ) : base(env     )
		{
			this.closureid=cid;
		}

		/// <summary>
		/// Each case fills arglist with the bound frame or the empty stream, and runs its body on
		/// env adjoined with the first frame only if binding succeeded.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable arglist = null;
			switch (closureid)
			{
				case 2:
					arglist = BindSingleArgument(args,env,globals);
					if (arglist != KStream.theEmptyStream)
					{
						result =ApplyFirstArgument(env.adjoin((Frame)arglist.getHead()),globals);
					}
					break;
				case 3:
					arglist = BindHead(args,env,globals);
					if (arglist != KStream.theEmptyStream)
					{
						result =ApplyCrossProduct(env.adjoin((Frame)arglist.getHead()),globals);
					}
					break;
				case 1:
					arglist = EvaluateHead(args,env,globals);
					if (arglist != KStream.theEmptyStream)
					{
						// With the CallXOperator symbol as exp, each frame of the stream goes
						// through call label 1; otherwise only the head frame is used.
						if (exp!=SymbolRegistry.CallXOperatorSymbol)
						{
							result =DefineSolutions(env.adjoin((Frame)arglist.getHead()),globals);
						}
						else
						{
							result=arglist.flatmap(new GenericInternalFunction(this, 1, new object[1]{globals}));
						}
					}
					break;
				case 0:
					arglist = BindOperand(args,env,globals);
					if (arglist != KStream.theEmptyStream)
					{
						result =DefineOperand(env.adjoin((Frame)arglist.getHead()),globals);
					}
					break;
				
			}
			
			// A failed match gives the empty stream for CallXOperator, returns exp itself when it
			// is a symbol, and throws OutOfTheLanguageException for anything else.
			if (arglist == KStream.theEmptyStream)
			{
				if (exp==SymbolRegistry.CallXOperatorSymbol) 
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result =exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env     )	 
		{
			// Passing null for globals is harmless because the constructor does not use it.
			return new SpecialFormClosure(closureid, env     , null);
		}
	}
	#pragma warning restore
}
