/*
 * Three closure atoms each turn a bound argument into one of two fixed argument lists and pass
 * that list to a function taken from the environment. apply binds the incoming args under the
 * symbol z1773 with MUtils.mmpat, then InternalApply reads the head of that binding as a filter
 * block. FilterParticipants and FilterParticipants2 each test that block against a different
 * functor (m778 or m784) and require it to carry nothing after the functor. The first test that
 * passes picks which list of quoted values goes to the function bound to z1779. When neither
 * passes, the result is Compound.nil. The classes differ only in the values placed in those lists.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace  Zenletia.VBUpgrade.Maps
{

	#region Closures
	/// <summary>
	/// Handles the selection-change case, and its second list is built from the string
	/// "SelectionChanged" and the symbol z1979.
	/// </summary>
	[Serializable()] public class _PRIDALIN_TrueDBGrid_TDBGrid_SelChange: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_SelChange(Environment env):base(env)
		{
		}
		/// <summary>
		/// The exp argument is ignored, and the work happens against the environment that mmpat
		/// returns rather than the captured one.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment uenv = null;
				// The arguments must be bound under z1773 here, because InternalApply looks up
				// that same symbol to find its filter block.
				uenv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return InternalApply((Environment)uenv, globals);
		}
		/// <summary>
		/// Tries the two filter chains in a fixed order, so a block that could satisfy both always
		/// takes the m778 branch.
		/// </summary>
		public Flowable InternalApply(Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected, and any later elements of the binding
			// play no part in choosing a branch.
			Sexp filterBlock = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
            Flowable res = null;
			// Starts from the empty frame, and the filter chains return this frame unchanged on
			// success, so no new bindings are added.
			Frame cframe = PairFrame.nil;
            // KStream.theEmptyStream is the failure marker, and any other returned Flowable counts
            // as a match.
            if ((res = FilterParticipants(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
            {
				// The matched frame is adjoined before the lookup, so z1779 is resolved in the
				// extended environment.
				env = env.adjoin((Frame)res.getHead());
				// A chain of crossCons calls ending in Compound.nil combines five quoted values,
				// m780, "SelectionChanged", "Object", "System.EventArgs" and z11319, into the
				// single argument passed to apply with a null expression.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780).crossCons(new QuotedAtom(new StringAtom("SelectionChanged")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(new QuotedAtom(new StringAtom("System.EventArgs")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11319).crossCons(Compound.nil))))),null,globals);
			}
	        else  if ((res = FilterParticipants2(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
	        {
				env = env.adjoin((Frame)res.getHead());
				// The m784 branch passes a shorter, three-value list starting with z1785 instead
				// of the five-value one.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("SelectionChanged")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1979).crossCons(Compound.nil))),null,globals);
			}
	        else
	        {
	           res = PairFrame.nil;
	           // When neither functor matches, the empty compound is returned and the function at
	           // z1779 is never called.
	           return Compound.nil;
	        }
		}
		/// <summary>
		/// Returns the empty stream when the functor check yields null, so a block headed by any
		/// other functor fails here.
		/// </summary>
		public Flowable FilterParticipants2(Sexp	exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) return FilterParticipants3(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when nothing follows the functor. For example, a block with the m784
		/// functor and one argument has a non-nil cdr and yields the empty stream.
		/// </summary>
		public Flowable FilterParticipants3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as FilterParticipants2 but keyed on m778, and InternalApply calls it first.
		/// </summary>
		public Flowable FilterParticipants(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) return FilterParticipants1(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns cframe itself as the success value, so a match adds no bindings of its own.
		/// </summary>
		public Flowable FilterParticipants1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Follows the same dispatch as the selection-change closure. Only the quoted lists differ,
	/// here built around "Scroll".
	/// </summary>
	[Serializable()] public class _PRIDALIN_TrueDBGrid_TDBGrid_Scroll: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_Scroll(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment uenv = null;
				// Binds under z1773, the same symbol InternalApply reads back below.
				uenv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return InternalApply((Environment)uenv, globals);
		}
		public Flowable InternalApply(Environment env, Globals globals)
		{
			Sexp filterBlock = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
            Flowable res = null;
			Frame cframe = PairFrame.nil;
            if ((res = FilterParticipants(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
            {
				env = env.adjoin((Frame)res.getHead());
				// The m778 branch sends six values, which add the event-args type name and the
				// handler type name "System.Windows.Forms.ScrollEventHandler" before m1330.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11329).crossCons(new QuotedAtom(new StringAtom("Scroll")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.ScrollEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.ScrollEventHandler")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1330).crossCons(Compound.nil)))))),null,globals);
			}
	        else  if ((res = FilterParticipants2(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
	        {
				env = env.adjoin((Frame)res.getHead());
				// The fallback list mirrors the selection-change one, with z1785 and the event
				// name, but ends in z11333.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("Scroll")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11333).crossCons(Compound.nil))),null,globals);
			}
	        else
	        {
	           res = PairFrame.nil;
	           // Returns the empty compound when the block matches neither functor.
	           return Compound.nil;
	        }
		}
		public Flowable FilterParticipants2(Sexp	exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) return FilterParticipants3(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		public Flowable FilterParticipants3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
		public Flowable FilterParticipants(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) return FilterParticipants1(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		public Flowable FilterParticipants1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A third closure with the same two filters, whose branches each pass a list holding one
	/// quoted symbol.
	/// </summary>
	[Serializable()] public class _PRIDALIN_TrueDBGrid_TDBGrid_SplitChange: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_SplitChange(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment uenv = null;
				uenv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return InternalApply((Environment)uenv, globals);
		}
		public Flowable InternalApply(Environment env, Globals globals)
		{
			Sexp filterBlock = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
            Flowable res = null;
			Frame cframe = PairFrame.nil;
            if ((res = FilterParticipants(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
            {
				env = env.adjoin((Frame)res.getHead());
				// Only m814 is passed, with no event-name or type strings.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m814).crossCons(Compound.nil),null,globals);
			}
	        else  if ((res = FilterParticipants2(filterBlock,cframe, env,globals)) != KStream.theEmptyStream) 
	        {
				env = env.adjoin((Frame)res.getHead());
				// The fallback passes the single symbol z1817.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1817).crossCons(Compound.nil),null,globals);
			}
	        else
	        {
	           res = PairFrame.nil;
	           return Compound.nil;
	        }
		}
		public Flowable FilterParticipants2(Sexp	exp,Frame cframe,Environment env,Globals globals)
		{
			// The same m784 check as in the other closures, so all three classes accept the same
			// two block shapes.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) return FilterParticipants3(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		public Flowable FilterParticipants3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
		public Flowable FilterParticipants(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) return FilterParticipants1(((Compound)exp).cdr,cframe, env,globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// A block with the m778 functor and trailing elements fails here, and InternalApply then
		/// tries the m784 chain.
		/// </summary>
		public Flowable FilterParticipants1(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp== Compound.nil) return  cframe;
			else  return KStream.theEmptyStream;
		}
	}
	#endregion closures
}
