/*
 * Matches a list whose first element passes the Keywords.z1148279 type test, binds it and the next
 * element, then walks the remaining elements one by one. Each remaining element must pass a
 * keyword-type test or, lazily, a separator-type test. The two result streams are interleaved, and
 * a branching result resumes the walk through call label 1 for each frame. A segment atom bound in
 * the frame records how far the walk got. execbody installs the matcher closures once and resets
 * one variable on every run.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
    {
    [Serializable()]
    public class RecordTypeForm: TypeConstructor
    	{
    	/// <summary>
    	/// Binds functor in env to a fresh instance; the constructor also binds Keywords.m148036 in
    	/// env to that same instance.
    	/// </summary>
    	public static Flowable RegisterTypeForm(SymbolAtom functor, Environment env, Globals globals)
    		{
    		return env.defineVariable(functor, new RecordTypeForm(env, globals));
    		}
    	public override void execbody(Environment env, Globals globals)
    		{
    		// Methods are defined only while the environment is uninitialized, but the variable
    		// below is reset to the empty string on every call.
    		if (! env.IsInitialized())
    			{
    			env.defineMethod(Keywords.z1148045, new MatcherClosure(0, env, globals));
    			env.defineMethod(Keywords.m148050, new MatcherClosure(1, env, globals));
    			env.defineMethod(Keywords.z1148295, new MatcherClosure(2, env, globals));
    			env.defineMethod(Keywords.z1148339, new MatcherClosure(3, env, globals));
    			env.defineMethod(Keywords.m148380, new z1148341(0, env, globals));
    			env.defineMethod(Keywords.m148418, new z1148341(1, env, globals));
    			env.defineMethod(Keywords.z1148425, new z1148341(2, env, globals));
    			env.defineMethod(Keywords.m148490, new z1148341(3, env, globals));
    			env.defineMethod(Keywords.z1148547, new m148492(0, env, globals));
    			env.defineMethod(Keywords.z1148569, new m148492(3, env, globals));
    			env.defineMethod(Keywords.m148120, new z1148571(0, env, globals));
    			}
    		env.defineVariable(Keywords.z1148049, CachedAtoms.EmptyString);
    		}
    	public override Flowable match(Compound exp, Environment env, Globals globals)
    		{
    		// Matching needs at least two elements; an empty list, or a first element failing the
    		// type test, yields the empty stream. For example, (a b) with a of the right type
    		// binds a and b, then passes nil to MatchSegments, which succeeds at once.
    		Frame cframe = PairFrame.nil;
    		if ((object) exp != (object) Compound.nil)
    			{
    			if (AMHelper.isType(Keywords.z1148279, exp.car, env, globals))
    				{
    				cframe = cframe.addBinding(new Binding(Keywords.m148056, exp.car));
    				}
    			else
    				{
    				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    				}
    			exp = exp.cdr;
    			}
    		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		if ((object) exp != (object) Compound.nil)
    			{
    			cframe = cframe.addBinding(new Binding(Keywords.m148044, exp.car));
    			exp = exp.cdr;
    			}
    		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		return MatchSegments(exp, exp, cframe, env, globals);
    		}
    	public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    		{
    		Flowable res = null;
    		// prev carries the frames produced by each element. cframe keeps the incoming bindings
    		// plus the segment binding, and it is what a successful walk returns.
    		Frame prev = cframe;
    		// The segment starts and ends at exp; setEnd moves its end forward after each accepted
    		// element, so the bound atom spans the consumed prefix.
    		SegmentAtom isegatom = new SegmentAtom(iseg, exp);
    		cframe = cframe.addBinding(new Binding(Keywords.z1148043, isegatom));
    		while ((object) exp != (object) Compound.nil)
    			{
    			if ((object) (res = MatchElement(exp.car, prev, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    				{
    				exp = exp.cdr;
    				if (res.isSingletonStream())
    					prev = (Frame) res.getHead();
    				else
    					{
    					// More than one frame, such as an element passing both tests, splits the
    					// walk. Call label 1 resumes MatchSegments on the remaining list for each
    					// frame, and each branch gets its own segment atom starting at iseg.
    					return res.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
    					}
    				}
    			else
    				{
    				// exp is non-nil here, so FinishMatch returns the empty stream; one rejected
    				// element fails the whole match.
    				return this.FinishMatch(exp, cframe, env, globals);
    				}
    			isegatom.setEnd(exp);
    			}
    		return this.FinishMatch(exp, cframe, env, globals);
    		}
    	public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    		{
    		return MatchWithPromise(exp, cframe, env, globals);
    		}
    	public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    		{
    		// Succeeds only when the whole list was consumed.
    		if ((object) exp == (object) Compound.nil) return cframe;
    		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	public Flowable MatchWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
    		{
    		Frame savedcframe = cframe;
    		Flowable keywordMatches = null;
    		keywordMatches = MatchKeyword(exp, cframe, env, globals);
    		// The separator test is wrapped in a promise over the saved frame and interleaved with
    		// the keyword result, so it runs only when that stream is forced.
    		return keywordMatches.interleave(new GenericPromise(this, 0, new object[] { exp, savedcframe, env, globals }));
    		}
    	public Flowable MatchSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
    		{
    		if (!AMHelper.isType(Keywords.m148036, exp, env, globals))
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		else
    			return cframe;
    		}
    	public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    		{
    		if (!AMHelper.isType(Keywords.z1148035, exp, env, globals))
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		else
    			return cframe;
    		}
    	/// <summary>
    	/// Dispatches deferred work by label: 1 continues a segment walk using arg as the frame,
    	/// and 0 runs the separator test; any other label returns null.
    	/// </summary>
    	public override Flowable call(int label, object[] state, Sexp arg)
    		{
    		Flowable res = null;
    		switch(label)
    			{
    			case 1:res = MatchSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
    				break;
    			case 0:res = MatchSeparator((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
    				break;
    			}
    		return res;
    		}
    	public RecordTypeForm(Environment e, Globals g): base (Keywords.z1148255)
    		{
    		env = e;
    		globals = g;
    		// MatchSeparator checks elements against this same keyword.
    		type = Keywords.m148036;
    		e.defineVariable(Keywords.m148036, this);
    		}
    	}
    }
