/*
 * Recognises a non-empty list whose head is one of seven TransformationSymbols values, given bare
 * or as the inner expression of a typed expression, and whose tail may hold any elements. smatch
 * starts from an empty PairFrame, MatchCompound tests the head through MatchFirst, and every frame
 * that comes back is passed to MatchAll for the tail. Deferred steps are stored as
 * GenericInternalFunction or GenericPromise objects, each holding a numeric label and a state
 * array, and call dispatches on that label back into the matching method. No bindings are added,
 * so a successful match yields the frame it was given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using TransformationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq.TransformationSymbols;

/// <summary>
/// A Property registered in its Environment under DotnetCommentStatement; results are streams of
/// frames, and KStream.theEmptyStream means no match.
/// </summary>
[System.Serializable]
public class PatternQuery : Property
{
	/// <summary>
	/// A null result from wfeCheckExpression means no match; otherwise the checked value replaces
	/// exp and is cast to Compound, which throws if it is not one.
	/// </summary>
	public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
		{
			return MatchCompound(((Compound)(exp)), cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// An empty list never matches, because a head symbol is required.
		if (exp != Compound.nil)
		{
			Flowable r = MatchFirst(exp.car, cframe, env, globals);
			PatternQuery self = this;
			int label = 7;
			// State layout for label 7 is tail, env, globals; call receives each head-match frame
			// as arg and passes it as the frame.
			object[] o1 = new object[3];
			o1[0] = exp.cdr;
			o1[1] = env;
			o1[2] = globals;
			return r.flatmap(new GenericInternalFunction(self, label, o1));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchElements(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the elements while threading a frame; a one-frame result just advances, while a
	/// multi-frame result defers the rest of the walk to a flatmap.
	/// </summary>
	public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable x = null;
		Frame dd = cframe;
		while (exp != Compound.nil)
		{
			// An empty result for any element fails the whole list: exp is still non-nil there, so
			// MatchEnd returns the empty stream.
			if ((x = PassFrame(exp.car, dd, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// With one frame the loop carries it forward directly instead of building a
				// continuation.
				if (x.isSingletonStream())
				{
					dd = (Frame)(x.getHead());
				}
				else
				{
					Flowable r1 = x;
					PatternQuery self = this;
					int label = 6;
					object[] o2 = new object[4];
					// exp has already moved past the current element, so label 6 resumes with the
					// following one for each frame in the stream.
					o2[0] = exp;
					o2[1] = iseg;
					o2[2] = env;
					o2[3] = globals;
					return r1.flatmap(new GenericInternalFunction(self, label, o2));
				}
			}
			else
			{
				return MatchEnd(exp, cframe, env, globals);
			}
		}
		return MatchEnd(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts every tail element and returns the frame unchanged, so tail length and content never
	/// affect the result.
	/// </summary>
	public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	/// <summary>
	/// Succeeds only once the whole list has been consumed, yielding the frame passed in.
	/// </summary>
	public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable matched = null;
		matched = MatchTypedSymbol7(exp, cframe, env, globals);
		Flowable stream = matched;
		PatternQuery self = this;
		int label = 5;
		object[] o3 = new object[4];
		o3[0] = exp;
		o3[1] = startFrame;
		o3[2] = env;
		o3[3] = globals;
		return stream.interleave(new GenericPromise(self, label, o3));
	}
	/// <summary>
	/// Each MatchTypedSymbolN checks one symbol: a match on either the bare symbol or a typed
	/// expression's inner expression returns cframe, and anything else returns the empty stream.
	/// This one checks Colon and is the last test in the chain.
	/// </summary>
	public Flowable MatchTypedSymbol1(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.Colon))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.Colon)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol2(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.BlankLine))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.BlankLine)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol3(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.UpgradeTodo))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.UpgradeTodo)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol4(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.Todo))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.Todo)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol5(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.DashCommentOp))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.DashCommentOp)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol6(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.BlockCommentOpen))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.BlockCommentOpen)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTypedSymbol7(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp.equalp(((Sexp)(TransformationSymbols.LineComment))) || exp.typedExpressionp() && exp.getExpression().equalp(((Sexp)(TransformationSymbols.LineComment)))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Continuation dispatcher: labels 7 and 6 take the stream element as the frame, while labels 5
	/// to 0 ignore arg and read the expression and start frame from state.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		object[] o5;
		switch (label)
		{
		case 7: 
			result = MatchAll(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
			break;

		case 6: 
			result = MatchElements(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)arg), ((Environment)(state[2])), ((Globals)(state[3])));
			break;

		// Labels 5 down to 1 each run one head test and interleave it with a promise for the next
		// lower label, keeping the same four-slot state.
		case 5: 
			Flowable r4 = MatchTypedSymbol6(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			PatternQuery self4 = this;
			int next4 = 4;
			o5 = new object[4];
			o5[0] = ((Sexp)(state[0]));
			o5[1] = ((Frame)(state[1]));
			o5[2] = ((Environment)(state[2]));
			o5[3] = ((Globals)(state[3]));
			result = r4.interleave(new GenericPromise(self4, next4, o5));
			break;

		case 4: 
			Flowable r3 = MatchTypedSymbol5(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			PatternQuery self3 = this;
			int next3 = 3;
			o5 = new object[4];
			o5[0] = ((Sexp)(state[0]));
			o5[1] = ((Frame)(state[1]));
			o5[2] = ((Environment)(state[2]));
			o5[3] = ((Globals)(state[3]));
			result = r3.interleave(new GenericPromise(self3, next3, o5));
			break;

		case 3: 
			Flowable r2 = MatchTypedSymbol4(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			PatternQuery self2 = this;
			int next2 = 2;
			o5 = new object[4];
			o5[0] = ((Sexp)(state[0]));
			o5[1] = ((Frame)(state[1]));
			o5[2] = ((Environment)(state[2]));
			o5[3] = ((Globals)(state[3]));
			result = r2.interleave(new GenericPromise(self2, next2, o5));
			break;

		case 2: 
			Flowable r1 = MatchTypedSymbol3(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			PatternQuery self1 = this;
			int next1 = 1;
			o5 = new object[4];
			o5[0] = ((Sexp)(state[0]));
			o5[1] = ((Frame)(state[1]));
			o5[2] = ((Environment)(state[2]));
			o5[3] = ((Globals)(state[3]));
			result = r1.interleave(new GenericPromise(self1, next1, o5));
			break;

		case 1: 
			Flowable r0 = MatchTypedSymbol2(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			PatternQuery self0 = this;
			int next0 = 0;
			o5 = new object[4];
			o5[0] = ((Sexp)(state[0]));
			o5[1] = ((Frame)(state[1]));
			o5[2] = ((Environment)(state[2]));
			o5[3] = ((Globals)(state[3]));
			result = r0.interleave(new GenericPromise(self0, next0, o5));
			break;

		// The chain ends here with no further promise.
		case 0: 
			result = MatchTypedSymbol1(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
			break;

		}
		return result;
	}
	/// <summary>
	/// Sets the inherited env, globals and type fields, then binds this instance to
	/// DotnetCommentStatement in the given environment.
	/// </summary>
	public PatternQuery(Environment e, Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = TransformationSymbols.DotnetCommentStatement;
		env.defineVariable(TransformationSymbols.DotnetCommentStatement, this);
	}
	/// <summary>
	/// Matching always starts from PairFrame.nil; the env and globals passed to this method, not
	/// the ones stored by the constructor, are used.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Globals globals)
	{
		Flowable v = null;
		Frame dd = PairFrame.nil;
		v = MatchExpression(exp, dd, env, globals);
		return v;
	}
}
