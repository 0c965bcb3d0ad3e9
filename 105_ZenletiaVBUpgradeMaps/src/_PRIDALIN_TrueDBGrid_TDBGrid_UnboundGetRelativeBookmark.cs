/*
 * Two translation closures share one pattern-driven shape. apply binds the incoming argument list
 * against a fixed pattern. Translate takes the head of that binding and tests it against two
 * zero-argument functor shapes, first then second. The first shape that matches selects a list of
 * quoted atoms, and that list goes to the function bound under another fixed name. The first class
 * emits the name "UnboundGetRelativeBookmark" and the second emits "CellValueNeeded". When neither
 * shape matches, Translate returns the empty compound.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps
{

	/// <summary>
	/// Closure that maps its matched argument to a result built around the name
	/// "UnboundGetRelativeBookmark". The shape of the argument decides which of two result lists is
	/// produced.
	/// </summary>
	[System.Serializable()]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundGetRelativeBookmark:ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundGetRelativeBookmark(Environment env):base(env)
		{

		}
		
		/// <summary>
		/// Entry point when the closure is invoked. The exp parameter is not consulted; only args
		/// drives the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = default(Environment);
			// The pattern binds args under the same name that Translate later looks up, so
			// Translate depends on this call running first with that exact name.
			matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return Translate(matched, globals);
		}
		
		
			public Flowable Translate(Environment env, Globals globals)
		{
			// Only the head of the bound value is tested, so anything after the first element
			// plays no part in choosing a case.
			Sexp CheckVar = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Flowable stream = default(Flowable);
			Frame inputs_Envir = PairFrame.nil;
			// The cases are tried in order, so a value matching the first functor never reaches
			// the second. Each matcher returns the empty stream to mean no match.
			if ((stream = MatchFirstCase(CheckVar,inputs_Envir,env,globals)) != KStream.theEmptyStream)
			{
				// The matchers hand back the same empty frame they were given, so adjoining it
				// adds no new bindings here.
				env = env.adjoin(stream.getHead());
				// Builds the argument list m780, the name, "Object", a computed value and z11383.
				// The computed value comes from applying the z1825 function to the result of
				// the_sexecuting on m42 and the z143 binding, called with a one-element compound.
				// That compound is stored in a static field on its first use and reused on every
				// later call.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780).crossCons(new QuotedAtom(new StringAtom("UnboundGetRelativeBookmark")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1825).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m42, env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z143)).apply(((priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m1382 != null) ? priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m1382 : (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m1382 = new Compound(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z11381,Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11383).crossCons(Compound.nil))))), null, globals);
			}
			else if ((stream = MatchSecondCase(CheckVar,inputs_Envir,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(stream.getHead());
				// The second shape produces a shorter three-element list: z1785, the name and
				// m1386.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("UnboundGetRelativeBookmark")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1386).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				stream = PairFrame.nil;
				// Neither shape matched, so the caller receives the empty compound rather than a
				// call result.
				return Compound.nil;
			}
		}
		
		public Flowable MatchSecondCase(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp does not start with the m784 functor. On success the
			// returned expression is treated as a Compound, and its tail holds the functor's
			// arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null)
			{
				return MatchSecondCaseArguments(((Compound) exp).cdr, cframe,env,globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches. For example, a bare functor with no arguments
			// succeeds, while the same functor with one argument falls through to the empty
			// stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstCase(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			// Same check as the second case but against the m778 functor, which makes this the
			// case given precedence in Translate.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null)
			{
				return MatchFirstCaseArguments(((Compound) exp).cdr, cframe,env,globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// As with the second case, any argument after the functor makes the match fail.
		/// </summary>
		public Flowable MatchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Companion closure with the same matching flow and case order, mapping its argument to a
	/// result built around the event name "CellValueNeeded".
	/// </summary>
	[System.Serializable()]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundReadData:ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundReadData(Environment env):base(env)
		{

		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = default(Environment);
			// Binds args under the same pattern name as the first class, so both closures read
			// their input in an identical way.
			matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return Translate(matched, globals);
		}
		
		
			public Flowable Translate(Environment env, Globals globals)
		{
			Sexp CheckVar = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Flowable stream = default(Flowable);
			Frame inputs_Envir = PairFrame.nil;
			if ((stream = MatchFirstCase(CheckVar,inputs_Envir,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(stream.getHead());
				// The first case passes m780, "CellValueNeeded", "Object", the Windows Forms type
				// name "System.Windows.Forms.DataGridViewCellValueEventArgs" and m1394, with
				// nothing computed at call time.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780).crossCons(new QuotedAtom(new StringAtom("CellValueNeeded")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.DataGridViewCellValueEventArgs")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1394).crossCons(Compound.nil))))), null, globals);
			}
			else if ((stream = MatchSecondCase(CheckVar,inputs_Envir,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(stream.getHead());
				// The second case mirrors the first class's second case, differing only in the
				// name and the final atom z11397.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("CellValueNeeded")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11397).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				stream = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchSecondCase(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null)
			{
				return MatchSecondCaseArguments(((Compound) exp).cdr, cframe,env,globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstCase(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			// The functor constants match those used by the first class, so both closures accept
			// the same two input shapes.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null)
			{
				return MatchFirstCaseArguments(((Compound) exp).cdr, cframe,env,globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable MatchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
