/*
 * Pattern matchers for a rule closure. Each takes an s-expression and a frame of bindings and
 * returns a Flowable of frames: the empty stream means no match, the frame itself is one match,
 * and a combined stream holds several. Functor matchers check the head symbol and pass the
 * argument list to an argument matcher, which checks the arity and compares or binds each
 * argument. Alternatives are merged with interleave over a lazy GenericPromise, and later list
 * elements are matched through flatmap with a GenericInternalFunction, both picked by the integer
 * passed. The binding under RuleSymbols.m161484, added by m161508, is the value that z1161535,
 * z1161533 and m161530 compare against.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Matches only compounds whose functor is RuleSymbols.z1161537. It strips the head and
		/// hands the arguments to z1161535; any other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161536(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.z1161537))))
			{
				// The check result is a compound here, so its cdr is the argument list without the
				// functor.
				return z1161535((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first must equal the current value bound to
		/// RuleSymbols.m161484, and the second must be Globals.FALSE. For example, with m161484
		/// bound to a, the arguments (a FALSE) return cframe unchanged, while (a TRUE) or (b FALSE)
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161535(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The guard is true when the arity is wrong, so the negated test below enters the
			// match path only for length 2.
			bool __PHStepGuard1979 = !(exp.Length() == 2);
			if (!__PHStepGuard1979)
			{
				// firstValue reads the binding's value, so the frame must already hold a binding
				// for m161484 before this runs.
				__PHStepGuard1979 = cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car);
				if (!__PHStepGuard1979)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					__PHStepGuard1979 = exp.car.equalp(Globals.FALSE);
					if (!__PHStepGuard1979)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same functor check as z1161531 but with the argument matcher z1161533, which expects the
		/// arguments in the other order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161534(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m161532)))) {
				
				return z1161533((exp as Compound).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments: Globals.TRUE first, then a value equal to the m161484
		/// binding. Success returns the incoming frame with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161533(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool __PHStepGuard1970 = !(exp.Length() == 2);
			if (!__PHStepGuard1970)
			{
				__PHStepGuard1970 = exp.car.equalp(Globals.TRUE);
				if (!__PHStepGuard1970)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					__PHStepGuard1970 = cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car);
					if (!__PHStepGuard1970)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Shares the functor RuleSymbols.m161532 with m161534 but hands the arguments to m161530.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161531(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m161532))))
			{
				return m161530((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly two arguments: first the value bound to m161484, then Globals.TRUE. This
		/// mirrors z1161533 with the positions swapped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161530(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool __PHStepGuard1962 = !(exp.Length() == 2);
			if (!__PHStepGuard1962)
			{
				__PHStepGuard1962 = cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car);
				if (!__PHStepGuard1962)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					__PHStepGuard1962 = exp.car.equalp(Globals.TRUE);
					if (!__PHStepGuard1962)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts any well-formed compound with no functor test and matches it element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161527(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))) {
				return m161526((exp as Compound), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty list yields no match. Otherwise each frame from matching the first element with
		/// m161516 is passed, through flatmap, to the internal function with index 16, together
		/// with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161526(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return m161516(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the walk over the list, passing the list a second time as the initial segment
		/// that continuation 15 receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161513(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return z1161525(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the elements one by one while the result is a single frame, carrying that frame
		/// forward in f. When an element gives several frames, the rest is deferred to continuation
		/// 15 through flatmap. A failed element ends the walk through z1161523 with a non-empty
		/// list, which gives the empty stream. A list that is walked fully returns the frame first
		/// passed in as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161525(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			Frame f = cframe;
			while ((exp != Compound.nil))
			{
				if ((((r = m161522(exp.car, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if ((r.isSingletonStream()))
					{
						f = (Frame) r.getHead();
					}
					else
					{
						return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return z1161523(exp, cframe, env, globals);
				}
			}
			
			return z1161523(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any element, returning the frame unchanged whatever exp holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161522(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list has been consumed. A leftover element means a failed
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161523(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Gives matches for the symbol RuleSymbols.m161514 first, interleaved with the alternative
		/// stream from promise 14. That promise is built from the same expression and the original
		/// frame, so it is computed lazily when the interleave needs it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161516(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;
			f2 = m161518(exp, cframe, env, globals);
			return f2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new System.Object[]{exp, cframe2, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161520(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the symbol itself, or a typed expression whose inner expression is that
			// symbol, so a type annotation does not stop the match.
			if (!((exp.equalp(RuleSymbols.z1161515) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.z1161515)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161519(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp.equalp(RuleSymbols.z1161301) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.z1161301)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Symbol matcher used by m161516 as its first branch. It follows the same rule as m161520
		/// and z1161519 for typed expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161518(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp.equalp(RuleSymbols.m161514) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.m161514)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Matches the functor RuleSymbols.m161372 and passes its arguments to m161508.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161509(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m161372))))
			{
				return m161508((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments. It binds the first to RuleSymbols.m161484 in a new frame
		/// and matches the second with z1161507. For example, (x y) binds x and then matches y,
		/// while (x) and (x y z) fail at the second guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161508(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool __PHStepGuard1942 = (exp == Compound.nil);
			if (!__PHStepGuard1942)
			{
				// addBinding returns the frame that is used from here on, so the binding is only
				// visible in frames derived from it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161484, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Fails if nothing is left, or if more than one element remains.
			__PHStepGuard1942 = ((exp == Compound.nil) || !(exp.cdr == Compound.nil));
			if (!__PHStepGuard1942)
			{
				return z1161507(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161507(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.z1161409))))
			{
				return m161506((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-empty argument list matches its first element with z1161505 and continues with the
		/// rest through continuation 12. An empty list yields no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161506(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return z1161505(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly one element, which it binds to RuleSymbols.z1161371 before returning the
		/// extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161493(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161371, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161505(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.z1161349))))
			{
				return m161504((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments. It binds the first to RuleSymbols.z1161337 and passes the
		/// second to z1161503, using the same arity checks as m161508.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161504(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool __PHStepGuard1938 = (exp == Compound.nil);
			if (!__PHStepGuard1938)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161337, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			__PHStepGuard1938 = ((exp == Compound.nil) || !(exp.cdr == Compound.nil));
			if (!__PHStepGuard1938)
			{
				return z1161503(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161503(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m161346))))
			{
				return m161502((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly one argument, which is matched by m161498.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161502(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp == Compound.nil || !(exp.cdr == Compound.nil))))
			{
				return m161498(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Every frame produced by m161494 for exp is passed to continuation 11 along with the same
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161498(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;
			f2 = m161494(exp, cframe, env, globals);
			return f2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds the whole expression to RuleSymbols.m161370 and returns the new frame as a single
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161501(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Interleaves matches for the constant RuleConstants.z1161393 with the lazily built
		/// alternative from promise 10. The original frame is kept in cframe2 for that promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161494(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;
			f2 = m161496(exp, cframe, env, globals);
			return f2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new System.Object[]{exp, cframe2, env, globals}));
		}
		
		/// <summary>
		/// Compares against a constant from RuleConstants, not a symbol, and has no
		/// typed-expression unwrapping.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1161497(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(RuleConstants.m161394) ))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m161496(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(RuleConstants.z1161393) ))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
	}
}
