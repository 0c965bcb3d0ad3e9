/*
 * Matches a compound expression against a segment pattern and yields a stream of binding frames.
 * match binds the head element, then MatchSegment walks the rest, testing each element through
 * MatchInterleaved, which offers a list-tag check and, lazily, a segment-tag check. When one frame
 * survives an element, the loop carries it forward. When several survive, the search forks through
 * flatmap, which reenters MatchSegment via call with label 1. Each branch records the elements it
 * has consumed in a SegmentAtom bound in its frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using AMH = Zenletia.Kablok.Runtime.matcher.AMHelper;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	[Serializable()]
	public class SegmentPatternType : TypeConstructor
	{
		public static Flowable Create (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable (functor, new SegmentPatternType (env, globals));
		}
		
		/// <summary>
		/// The method definitions run only while env is uninitialized, but the variable below is
		/// reset to the empty string on every execution.
		/// </summary>
		public override void execbody (Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod (Keywords.z1148045, new QueryClosure (0, env, globals));
				env.defineMethod (Keywords.m148050, new QueryClosure (1, env, globals));
				env.defineMethod (Keywords.z1148057, new QueryClosure (2, env, globals));
				env.defineMethod (Keywords.m148076, new QueryClosure (3, env, globals));
				env.defineMethod (Keywords.z1148085, new SegmentStep (0, env, globals));
				env.defineMethod (Keywords.m148092, new SegmentStep (1, env, globals));
				env.defineMethod (Keywords.z1148109, new SegmentStep (2, env, globals));
				env.defineMethod (Keywords.m148120, new SegmentStep (3, env, globals));
			}
			
			env.defineVariable (Keywords.z1148049, CachedAtoms.EmptyString);
		}
		
		/// <summary>
		/// An empty expression yields no matches. Otherwise the head is bound and the tail is
		/// matched with itself as the segment start, so (a b c) binds a and matches (b c).
		/// </summary>
		public override Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding (new Binding (Keywords.m148044, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegment (exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// iseg stays fixed as the segment start while exp advances. cframe receives the segment
		/// binding, whereas nframe threads the per-element checks. If exp is nil on entry,
		/// return_obj stays null and the method goes straight to FinishMatch with cframe.
		/// </summary>
		public Flowable MatchSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable return_obj = null;
			Frame nframe = cframe;
			SegmentAtom sseg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (Keywords.z1148043, sseg));
			while (exp != Compound.nil && (return_obj = MatchItem (exp.car, nframe, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (return_obj.isSingletonStream())
				{
					nframe = (Frame)return_obj.getHead();
				}
				else
				{
					// Several frames fork the search: each frame resumes MatchSegment at the
					// element after the current one, through call label 1, with the same segment
					// start.
					return return_obj.flatmap (new GenericInternalFunction (this, 1, new object[] { exp, iseg, env, globals }));
				}
				// The segment now covers every element consumed so far.
				sseg.setEnd (exp);
			}
			if (return_obj == KStream.theEmptyStream)
			{
				return return_obj;
			}
			return FinishMatch (exp, cframe, env, globals);
		}
		
		public Flowable MatchItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleaved (exp, cframe, env, globals);
		}
		
		public Flowable FinishMatch (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when every element was consumed; leftover elements mean failure.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchInterleaved (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tmp_cframe = cframe;
			// The segment-tag check is deferred in a promise and reached through call label 0, so
			// an element passing both tag checks yields two frames.
			return 
				CheckListTag (exp, cframe, env, globals).interleave (
					new GenericPromise (this, 0, new object[] { exp, tmp_cframe, env, globals }));
		}
		
		public Flowable CheckSegmentTag (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMH.isType (Keywords.m148036, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable CheckListTag (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMH.isType (Keywords.z1148035, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 1 comes from the flatmap continuation, where arg is a candidate frame. Label 0
		/// comes from the promise, which carries its frame in state.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable retorno = null;
			switch (label)
			{
				
				case 1:
				retorno = MatchSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
				
				case 0:
				retorno = CheckSegmentTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				
			}
			return retorno;
		}
		
		/// <summary>
		/// Binds itself in e under m148036, the same keyword CheckSegmentTag tests elements
		/// against.
		/// </summary>
		public SegmentPatternType (Environment e, Globals g) : base (Keywords.z1148255)
		{
			env = e;
			globals = g;
			type = Keywords.m148036;
			e.defineVariable (Keywords.m148036, this);
		}
	}
}
