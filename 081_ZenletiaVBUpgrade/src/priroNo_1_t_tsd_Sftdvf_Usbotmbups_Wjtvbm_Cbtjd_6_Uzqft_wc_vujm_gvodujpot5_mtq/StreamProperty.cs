/*
 * Matches an expression against two alternative forms that take no arguments, and returns a stream
 * of frames. smatch starts from an empty frame and calls ExpandInterleaved. ExpandInterleaved
 * interleaves the first alternative's result with a GenericPromise tagged label 0. call turns that
 * promise back into a run of ExpandFromState, which tries the second alternative. Each alternative
 * checks the functor with WfeHelper, requires a nil argument list, and returns the incoming frame
 * unchanged or the empty stream. The constructor registers the instance in its environment under
 * its type symbol.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable()]
	public class StreamProperty:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			{
				// The frame goes into slot 1 of the promise state, and call casts slot 1 back to
				// Frame, so the array order here must match the unpacking in call.
				var environment = _cframe;
				
				{
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempRet = null;
						tempRet = ExpandFirstIfMatched(_exp, _cframe, _env, _globals);
						// The second alternative is not computed here: it is packed as promise
						// label 0 with the four arguments, and call dispatches it to
						// ExpandFromState.
						return tempRet.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{_exp, environment, _env, _globals}));
					}
				}
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFromState(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			{
				return ExpandRestIfMatched(_exp, _cframe, _env, _globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestIfMatched(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			// wfeFunctorCheckExpression returns null when the functor differs. On a match, the
			// non-null result is cast to Compound so that its cdr, the argument list, can be
			// checked.
			if ((_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(_exp, SymbolCatalog.m50062)) != null)
			{
				return ExpandRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _exp).cdr, _cframe, _env, _globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			// Only the form with no arguments matches, so the cdr must be exactly Compound.nil and
			// any argument yields the empty stream. On success the incoming frame itself is the
			// result, with no new bindings.
			if (_exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstIfMatched(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			// Same functor check as ExpandRestIfMatched, but against the other symbol.
			if ((_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(_exp, SymbolCatalog.z150059)) != null)
			{
				return ExpandFirstEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) _exp).cdr, _cframe, _env, _globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			// Same rule as ExpandRestEnd: no arguments allowed, and the frame is returned
			// unchanged.
			if (_exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempRet2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Label 0 is the only case, matching the promise built in ExpandInterleaved, and state
			// indices 0 to 3 follow that array's order. Any other label leaves tempRet2 at its
			// default and returns that.
			switch (label)
			{
				case 0: 
					tempRet2 = ExpandFromState((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return tempRet2;
		}
		public StreamProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			
			env = e;
			globals = g;
			type = SymbolCatalog.z156245;
			// The instance is registered under the same symbol it uses as its type, so it can be
			// looked up in the environment by that symbol.
			env.defineVariable(SymbolCatalog.z156245, this);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment _env, Zenletia.Kablok.Runtime.evaluator.Globals _globals)
		{
			
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempRet = null;
				// Matching begins with the empty PairFrame, so each successful alternative yields
				// that same empty frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				tempRet = ExpandInterleaved(_exp, cframe, _env, _globals);
				return tempRet;
			}
		}
	}
}
