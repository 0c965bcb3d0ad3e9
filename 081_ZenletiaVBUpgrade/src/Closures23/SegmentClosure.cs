/*
 * Matches the single argument of a closure call against fixed patterns over a segment of
 * one-character strings, binds the matched characters in a frame, and builds the result by
 * applying the function bound to KeywordSymbols.StringAtom in the closure's environment. The
 * closureid picks one of four patterns in apply: an empty segment, one string, exactly two
 * strings, or a first string and a last string with any elements between them. Matching yields a
 * stream of frames, and KStream.theEmptyStream means no match; each frame used is adjoined to env
 * before the result step. Work deferred through flatmap or interleave comes back into call with a
 * label and a state array, so the labels and state layouts must stay in step with the places that
 * create them.
 */
namespace Zenletia.VBUpgrade.Closures23
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class SegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    	/// <summary>
    	/// Selects the pattern in apply: 3 matches two strings joined with VbTokens.DashChar, 2
    	/// matches the first and last strings joined the same way, 1 matches one string, and 0
    	/// matches an empty segment.
    	/// </summary>
    	public int closureid = 0;
    
    	/// <summary>
    	/// The globals argument is not stored; only the id and the environment passed to the base
    	/// are kept.
    	/// </summary>
    	public SegmentClosure(int cid, Environment env, Globals globals) : 
    			base(env)
    	{
    		this.closureid = cid;
    	}
    
    	/// <summary>
    	/// Resumes deferred work. The label is the counter given to GenericInternalFunction or
    	/// GenericPromise, state is the object array captured with it, and arg is the value the
    	/// stream supplies, either a frame or a stream whose head is a frame.
    	/// </summary>
    	public override Flowable call(int label, object[] state, Sexp arg)
    	{
    		Flowable result = null;
    		switch (label)
    		{
    		// Continuation of closureid 3 under CallXOperator, with state {globals}. The frame at
    		// arg's head is adjoined to env and stored in the static
    		// InternalFunction.addjoinresult before the dash-joined result is built.
    		case 5:  {
    			InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
    			result = this.ApplyCollectedList(InternalFunction.addjoinresult, (Globals) state[0]);
    			break;

    			}
    		// Second step of the two-string pattern, with state {rest of the segment, env,
    		// globals}; arg is the frame already holding Character0, and the rest must be exactly
    		// one more one-character string.
    		case 4:  {
    			result = this.BindHeadName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
    			break;

    			}
    		// Same as label 5 but for closureid 2, finishing with ApplyEmptyCollection.
    		case 3:  {
    			InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
    			result = this.ApplyEmptyCollection(InternalFunction.addjoinresult, (Globals) state[0]);
    			break;

    			}
    		// Second step of the first-and-last pattern, with state {segment after the first
    		// string, env, globals}; the scan over that tail starts with both its start and its
    		// current position at the tail.
    		case 2:  {
    			result = this.InterleaveSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
    			break;

    			}
    		// Interleave promise from InterleaveWithSegment, with state {current position, segment
    		// start, frame without the S0Atom binding, env, globals}. Taking cdr resumes the scan
    		// one element past the position that just matched.
    		case 1:  {
    			result = this.InterleaveWithSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
    			break;

    			}
    		// Same as label 5 but for closureid 1, finishing with ApplyEmptyList.
    		case 0:  {
    			InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
    			result = this.ApplyEmptyList(InternalFunction.addjoinresult, (Globals) state[0]);
    			break;

    			}
    		}
    		return result;
    	}
    
    	/// <summary>
    	/// Copies the closure into another environment with the same closureid; globals is passed
    	/// as null because the constructor does not keep it.
    	/// </summary>
    	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    	{
    		return new SegmentClosure(this.closureid, env, null);
    	}
    
    	/// <summary>
    	/// Runs the pattern chosen by closureid on args. When exp is KeywordSymbols.CallXOperator,
    	/// every matching frame in the stream is mapped to a result; otherwise only the first
    	/// frame, taken with getHead, is used.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Flowable result = null;
    		Flowable id = null;
    		switch (this.closureid)
    		{
    		case 3:  {
    			id = this.ExpandFirstSegment(args, this.env, globals);
    			if (id != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    			{
    				// Outside a CallXOperator call only the first match counts, so the result is a
    				// single value rather than a stream.
    				if (exp != KeywordSymbols.CallXOperator)
    				{
    					result = this.ApplyCollectedList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) id.getHead()), globals);
    				}
    				else
    				{
    					Flowable flow = id;
    					SegmentClosure finalthis = this;
    					int counter = 5;
    					// flatmap sends each frame back through call with label 5, the label that
    					// finishes this case.
    					result = flow.flatmap(
    					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(finalthis, counter, new object[]{globals}));
    				}
    			}
    			break;

    			}
    		case 2:  {
    			id = this.EvaluateHeadSegments(args, this.env, globals);
    			if (id != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    			{
    				if (exp != KeywordSymbols.CallXOperator)
    				{
    					result = this.ApplyEmptyCollection(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) id.getHead()), globals);
    				}
    				else
    				{
    					Flowable flow = id;
    					SegmentClosure finalthis = this;
    					int counter = 3;
    					result = flow.flatmap(
    					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(finalthis, counter, new object[]{globals}));
    				}
    			}
    			break;

    			}
    		case 1:  {
    			id = this.CollectHeadSegment(args, this.env, globals);
    			if (id != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    			{
    				if (exp != KeywordSymbols.CallXOperator)
    				{
    					result = this.ApplyEmptyList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) id.getHead()), globals);
    				}
    				else
    				{
    					Flowable flow = id;
    					SegmentClosure finalthis = this;
    					int counter = 0;
    					result = flow.flatmap(
    					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(finalthis, counter, new object[]{globals}));
    				}
    			}
    			break;

    			}
    		// The empty-segment case builds its result the same way whether or not exp is
    		// CallXOperator.
    		case 0:  {
    			id = this.ValidateEmptyHead(args, this.env, globals);
    			if (id != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    			{
    				result = this.ReturnDefaultResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) id.getHead()), globals);
    			}
    			break;

    			}
    		}
    		// On no match, a CallXOperator call yields the empty stream, a symbol exp is returned
    		// as it stands, and anything else raises OutOfTheLanguageException carrying exp.
    		if (id == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    		{
    			if (exp == KeywordSymbols.CallXOperator)
    			{
    				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    			}
    			else
    			{
    				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
    				{
    					result = exp;
    				}
    				else
    				{
    					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    				}
    			}
    		}
    		return result;
    	}
    
    	/// <summary>
    	/// Entry for closureid 3: args must hold exactly one element, and matching starts from the
    	/// empty frame PairFrame.nil. For example, a segment of "a" and "b" binds Character0 to a
    	/// and Character1 to b. A segment of "a" alone fails in BindHeadName because the rest is
    	/// empty, and a segment of "a", "b" and "c" fails there because the rest has two elements.
    	/// </summary>
    	public Flowable ExpandFirstSegment(Compound exp, Environment env, Globals globals)
    	{
    		Frame theresult = PairFrame.nil;
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.ExpandSegment(((Compound)exp).car, theresult, env, globals);
    	}
    
    	/// <summary>
    	/// Only a SegmentAtom argument can match; its elements come from segmentValue.
    	/// </summary>
    	public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    		{
    			return this.ExpandRest(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	/// <summary>
    	/// An empty segment fails here. Otherwise the first element is bound, and the remaining
    	/// list is handed through flatmap with label 4 to BindHeadName for each frame produced.
    	/// </summary>
    	public Flowable ExpandRest(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		else
    		{
    			Flowable flow = this.BindStringHead(((Compound)exp).car, cframe, env, globals);
    			Flowable __rc__ = flow;
    			int ccase = 4;
    			Flowable anonymflow = __rc__.flatmap(
    			new GenericInternalFunction(this, ccase, new object[]{exp.cdr, env, globals})
    			);
    			return anonymflow;
    		}
    	}
    
    	public Flowable BindHeadName(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.BindHeadString(((Compound)exp).car, cframe, env, globals);
    	}
    
    	/// <summary>
    	/// A string matches only if its character list has exactly one entry, so empty and
    	/// multi-character strings fail.
    	/// </summary>
    	public Flowable BindHeadString(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
    		{
    			return this.AddHeadBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	public Flowable AddHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		// The frame returned by addBinding is itself the match result passed on to the next
    		// step.
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.Character1, (Flowable) exp.car));
    		return cframe;
    	}
    
    	public Flowable BindStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
    		{
    			return this.AddNameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	public Flowable AddNameBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.Character0, (Flowable) exp.car));
    		return cframe;
    	}
    
    	/// <summary>
    	/// Calls the function bound to KeywordSymbols.StringAtom with the list (Character0,
    	/// DashChar, Character1); with bindings a and b, the argument list is (a, DashChar, b).
    	/// </summary>
    	public Flowable ApplyCollectedList(Environment env, Globals globals)
    	{
    		Flowable flow = env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.Character0).crossCons(((Sexp) VbTokens.DashChar).crossCons(env.lookupVariable(KeywordSymbols.Character1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    		return flow;
    	}
    
    	/// <summary>
    	/// Entry for closureid 2: takes one segment argument and matches it starting from
    	/// PairFrame.nil.
    	/// </summary>
    	public Flowable EvaluateHeadSegments(Compound exp, Environment env, Globals globals)
    	{
    		Frame theresult = PairFrame.nil;
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.ExpandHeadSegment(((Compound)exp).car, theresult, env, globals);
    	}
    
    	public Flowable ExpandHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    		{
    			return this.ExpandSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	/// <summary>
    	/// Binds the first element as Character0, then hands the tail to InterleaveSegments through
    	/// flatmap with label 2; an empty segment fails at once.
    	/// </summary>
    	public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		else
    		{
    			Flowable flow = this.EvaluateFirstItem(((Compound)exp).car, cframe, env, globals);
    			Flowable __rc__ = flow;
    			int ccase = 2;
    			Flowable anonymflow = __rc__.flatmap(
    			new GenericInternalFunction(this, ccase, new object[]{exp.cdr, env, globals})
    			);
    			return anonymflow;
    		}
    	}
    
    	/// <summary>
    	/// Starts the scan with the tail serving as both the segment start and the current
    	/// position.
    	/// </summary>
    	public Flowable InterleaveSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		return this.InterleaveWithSegment(exp, exp, cframe, env, globals);
    	}
    
    	/// <summary>
    	/// Scans positions of exp and succeeds only where the remaining list is exactly one
    	/// one-character string, which binds Character1; a SegmentAtom built from iseg and the
    	/// current position is bound under S0Atom. For example, with the tail ("b", "c"), the
    	/// position ("b", "c") fails because a second element follows. The scan then moves to
    	/// ("c"), which binds Character1 to c.
    	/// </summary>
    	public Flowable InterleaveWithSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    	{
    		// The frame before the S0Atom binding is kept for the promise, so the resumed scan
    		// adds its own binding instead of stacking on this one.
    		Frame citerator = cframe;
    		Flowable flow = null;
    		SegmentAtom cseg = new SegmentAtom(iseg, exp);
    		// cseg is bound before the loop, and its end is updated with setEnd each time the
    		// position advances.
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.S0Atom, cseg));
    		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			// On the first match, the rest of the scan is passed as a GenericPromise with
    			// label 1 to interleave together with this match.
    			if ((flow = this.EvaluateItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    			{
    				Flowable __rc__ = flow;
    				int ccase = 1;
    				Flowable anonymflow = __rc__.interleave(
    				new GenericPromise(this, ccase, new object[]{exp, iseg, citerator, env, globals})
    				);
    				return anonymflow;
    			}
    			else
    			{
    				exp = exp.cdr;
    				cseg.setEnd(exp);
    			}
    		}
    		// Reached only when exp is nil, where EvaluateItem fails, so a scan with no match, or
    		// an empty tail, ends as the empty stream.
    		return this.EvaluateItem(exp, cframe, env, globals);
    	}
    
    	/// <summary>
    	/// Because exp.cdr must be nil, only the last element of the segment can match.
    	/// </summary>
    	public Flowable EvaluateItem(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.EvaluateItemAtom(((Compound)exp).car, cframe, env, globals);
    	}
    
    	public Flowable EvaluateItemAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
    		{
    			return this.BindItemSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	/// <summary>
    	/// Binds the single character under Character1, completing the first-and-last pattern.
    	/// </summary>
    	public Flowable BindItemSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.Character1, (Flowable) exp.car));
    		return cframe;
    	}
    
    	public Flowable EvaluateFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
    		{
    			return this.BindItemName(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	public Flowable BindItemName(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.Character0, (Flowable) exp.car));
    		return cframe;
    	}
    
    	/// <summary>
    	/// Builds the same dash-joined list as ApplyCollectedList; the S0Atom binding from the scan
    	/// is not read here.
    	/// </summary>
    	public Flowable ApplyEmptyCollection(Environment env, Globals globals)
    	{
    		Flowable flow = env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.Character0).crossCons(((Sexp) VbTokens.DashChar).crossCons(env.lookupVariable(KeywordSymbols.Character1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    		return flow;
    	}
    
    	/// <summary>
    	/// Entry for closureid 1: takes one segment argument holding exactly one one-character
    	/// string, which is bound as Character0.
    	/// </summary>
    	public Flowable CollectHeadSegment(Compound exp, Environment env, Globals globals)
    	{
    		Frame theresult = PairFrame.nil;
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.CollectSegment(((Compound)exp).car, theresult, env, globals);
    	}
    
    	public Flowable CollectSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    		{
    			return this.CollectSegmentItem(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	/// <summary>
    	/// Fails on an empty segment and on one with more than one element.
    	/// </summary>
    	public Flowable CollectSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		return this.CollectSegmentValue(((Compound)exp).car, cframe, env, globals);
    	}
    
    	public Flowable CollectSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
    		{
    			return this.BindCollectedName(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
    		}
    		return KStream.theEmptyStream;
    	}
    
    	public Flowable BindCollectedName(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    		{
    			return KStream.theEmptyStream;
    		}
    		cframe = cframe.addBinding(new Binding(KeywordSymbols.Character0, (Flowable) exp.car));
    		return cframe;
    	}
    
    	/// <summary>
    	/// Applies the function bound to KeywordSymbols.StringAtom to a list holding only
    	/// Character0.
    	/// </summary>
    	public Flowable ApplyEmptyList(Environment env, Globals globals)
    	{
    		Flowable flow = env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.Character0).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		return flow;
    	}
    
    	/// <summary>
    	/// Entry for closureid 0: succeeds with the empty frame PairFrame.nil only when args is one
    	/// SegmentAtom for which isEmpty is true. An empty args list, extra arguments, a non-empty
    	/// segment or a non-segment all fail.
    	/// </summary>
    	public Flowable ValidateEmptyHead(Compound exp, Environment env, Globals globals)
    	{
    		Frame theresult = PairFrame.nil;
    		bool condition496 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    		if (!condition496)
    		{
    			condition496 = exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((SegmentAtom) exp.car).isEmpty();
    			if (!condition496)
    			{
    				return KStream.theEmptyStream;
    			}
    			else return theresult;
    		}
    		else
    		{
    			return KStream.theEmptyStream;
    		}
    	}
    
    	/// <summary>
    	/// Result for the empty-segment case, the same whatever the environment holds.
    	/// </summary>
    	public Flowable ReturnDefaultResult(Environment env, Globals globals)
    	{
    		return VbTokens.EmptyString;
    	}
    }
}
