/*
 * Matches an expression that is exactly one of four argument-free forms, headed by ExitSub,
 * ExitFunction, ExitProperty or Return, and returns the incoming frame unchanged on a match.
 * smatch starts from the empty PairFrame and calls InterleaveMatches. That method tests ExitSub
 * directly and chains the other three through GenericPromise objects that route back into call by
 * label: 2 tests ExitFunction, 1 tests ExitProperty and 0 tests Return. Each test pairs a Check
 * method, which recognises the head symbol, with a Require method, which rejects any trailing
 * arguments. Nothing is bound, so a success carries only the frame passed in.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	[System.Serializable()]
	public class InterleaveProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// The ExitSub test runs first. The ExitFunction, ExitProperty and Return tests follow
		/// through the promise chain, and each is combined with the stream before it by interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe_ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @interleave_result = null;
			@interleave_result = CheckLeadFunctor(exp,cframe,env,globals); 
// The state array must keep the order exp, frame, env, globals, because call casts state[0]
// through state[3] in exactly that order.
return @interleave_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new System.Object[] {exp, _cframe_, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MatchFirst, MatchSecond and MatchThird are the entry points that call reaches for
			// labels 0, 1 and 2; each only forwards to its Check method.
			return CheckFirstFunctor(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckSecondFunctor(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckThirdFunctor(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not a form headed by Return.
			// Otherwise the result is treated as a Compound whose cdr holds the arguments.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Return);
			if ((exp != null))
			{
				// Example: a Return form with no arguments has a cdr of Compound.nil and matches.
				// A Return form with one argument has a non-nil cdr and yields the empty stream.
				return RequireFirstEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFirstEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The comparison is against the shared Compound.nil instance, so only a list that ends
			// right after the head symbol passes.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as CheckFirstFunctor, but for ExitProperty; reached through call label 1.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ExitProperty);
			if ((exp != null))
			{
				return RequireSecondEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSecondEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same rule as RequireFirstEnd: any argument after ExitProperty fails the match.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as CheckFirstFunctor, but for ExitFunction; reached through call label 2.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ExitFunction);
			if ((exp != null))
			{
				return RequireThirdEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireThirdEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ExitSub is the one alternative tested eagerly, before any promise is built.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ExitSub);
			if ((exp != null))
			{
				return RequireLeadEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireLeadEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 0 ends the chain: it tests Return alone and creates no further promise.
				case 0:
				{
					result = MatchFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				}
				case 1:
				{
					// Label 1 tests ExitProperty and wraps the Return test in a promise with label
					// 0, passing the same four state values on.
					result = MatchSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
					break;
				}
				case 2:
				{
					// Label 2 tests ExitFunction and wraps label 1 the same way. An unknown label
					// leaves result null.
					result = MatchThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
					break;
				}
			}
			return result;
		}
		
		public InterleaveProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base()
		{
			this.env = e;
			this.globals = g;
			this.type = TransformationSymbols.DotnetMethodFinalizer;
			// Constructing an instance binds DotnetMethodFinalizer in e to it, as well as setting
			// it as the type.
			this.env.defineVariable(TransformationSymbols.DotnetMethodFinalizer, this);
		}
		
		// Smatch expression
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result = null;
			// The match starts from an empty frame, so a successful match yields that same empty
			// frame.
			var frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			@result = this.InterleaveMatches(exp,frame,env,globals);
			return @result;
		}
	}
}
