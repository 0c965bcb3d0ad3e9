/*
 * Matches a parsed s-expression against the class-modifier keyword forms: public, private, friend,
 * static, partial and extends. It yields a stream of frames. smatch seeds an empty frame and
 * passes it to MatchAll. MatchAll tries the public form at once and chains the other forms through
 * GenericPromise objects, whose labels call dispatches on, in the order private, friend, static,
 * partial, extends. Each MatchX method checks the functor keyword and passes the argument list to
 * its MatchXArguments method. That method returns the incoming frame unchanged on success, or the
 * empty stream otherwise, so a match confirms shape without adding bindings.
 */
using System;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
	/// <summary>
	/// Property subclass that registers itself in its environment under
	/// ProjectSymbols.PClassModifier, so it can be found by that symbol.
	/// </summary>
	[Serializable]
	public class ClassModifierPattern : Property
	{
		/// <summary>
		/// Builds the combined result stream: public matches come first, interleaved with a
		/// deferred promise that covers the remaining forms starting at label 4.
		/// </summary>
		public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is kept under its own name so the same starting frame is packed into the
			// promise state and reused by every later alternative.
			Frame originalFrame = cframe;
			Flowable publicFlow = null;
			publicFlow = MatchPublic(exp, cframe, env, globals);
			Flowable firstFlow = publicFlow;
			ClassModifierPattern self = this;
			// The state array order is expression, frame, environment, globals; call casts
			// state[0] to state[3] back in exactly that order, so changing it here would break
			// every case there.
			return firstFlow.interleave(new GenericPromise(self, 4, new object[]{exp, originalFrame, env, globals}));
		}
		public Flowable TryExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExtends(exp, cframe, env, globals);
		}
		public Flowable TryPartial(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPartial(exp, cframe, env, globals);
		}
		public Flowable TryStatic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatic(exp, cframe, env, globals);
		}
		public Flowable TryFriend(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFriend(exp, cframe, env, globals);
		}
		public Flowable TryPrivate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPrivate(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an extends form only when it has exactly one argument; the single argument is
		/// not bound or inspected.
		/// </summary>
		public Flowable MatchExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked result is cast to Compound before taking cdr, so any non-null result
			// from WfeHelper.wfeFunctorCheckExpression is relied on to be a compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ExtendsKeyword)) != null)
			{
				return MatchExtendsArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExtendsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Non-nil list with a nil tail means one element: (extends Foo) passes, while
			// (extends) and (extends A B) both yield the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The frame itself is returned as a one-result Flowable, carrying no new bindings.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPartial(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PartialKeyword)) != null)
			{
				return MatchPartialArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The partial, static, friend, private and public argument checks all accept only an empty
		/// argument list, so (partial) matches and (partial x) does not.
		/// </summary>
		public Flowable MatchPartialArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStatic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.StaticKeyword)) != null)
			{
				return MatchStaticArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStaticArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFriend(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.FriendKeyword)) != null)
			{
				return MatchFriendArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFriendArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPrivate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PrivateKeyword)) != null)
			{
				return MatchPrivateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPrivateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PublicKeyword)) != null)
			{
				return MatchPublicArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPublicArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continues the chain when a promise is forced, and the label picks which modifier to try
		/// next. Labels count down 4 to 0 (private, friend, static, partial, extends), and each
		/// case except 0 interleaves its result with a promise for label minus one. The arg
		/// parameter is not read.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable my_result = null;
			switch (label)
			{
				// The same four state values are passed on unchanged, so every alternative matches
				// against the original expression and frame.
				case (4):
				{
					Flowable privateFlow = TryPrivate(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ClassModifierPattern self = this;
					my_result = privateFlow.interleave(new GenericPromise(self, 3, new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
				}
				break;
				case (3):
				{
					Flowable friendFlow = TryFriend(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ClassModifierPattern self = this;
					my_result = friendFlow.interleave(new GenericPromise(self, 2, new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
				}
				break;
				case (2):
				{
					Flowable staticFlow = TryStatic(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ClassModifierPattern self = this;
					my_result = staticFlow.interleave(new GenericPromise(self, 1, new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
				}
				break;
				case (1):
				{
					Flowable partialFlow = TryPartial(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					ClassModifierPattern self = this;
					my_result = partialFlow.interleave(new GenericPromise(self, 0, new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
				}
				break;
				// Last alternative: extends is returned directly with no further promise, which
				// ends the chain.
				case (0):
				{
					my_result = TryExtends(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				}
				break;
			}
			// A label outside 0 to 4 matches no case and leaves my_result null.
			return my_result;
		}
		/// <summary>
		/// Sets the inherited env, globals and type before registering, since defineVariable is
		/// called through base.env.
		/// </summary>
		public ClassModifierPattern(Environment e, Globals g)
		{
			base.env = e;
			base.globals = g;
			base.type = ProjectSymbols.PClassModifier;
			base.env.defineVariable(ProjectSymbols.PClassModifier, this);
		}
		/// <summary>
		/// The env and globals passed here are used for matching, not the ones stored by the
		/// constructor.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable res = null;
			// Matching always starts from PairFrame.nil, so each result frame equals this empty
			// frame.
			Frame frame_init = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = MatchAll(exp, frame_init, env, globals);
			return res;
		}
	}
}
