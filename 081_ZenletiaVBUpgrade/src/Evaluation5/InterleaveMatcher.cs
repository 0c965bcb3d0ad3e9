/*
 * Registers three pattern objects in an evaluator environment and implements how each one matches
 * an s-expression. A match returns a Flowable that is either a single binding frame, a lazy stream
 * of frames, or KStream.theEmptyStream on failure. SegmentPatternConstructor splits a list into
 * two named heads and a trailing segment. InterleaveMatcher searches a keyword-tagged list for a
 * nested pattern at every position, chaining its steps through numbered call labels so that
 * GenericInternalFunction and GenericPromise can resume them per frame. TypeCheckMatcher binds a
 * typed value, then filters the frame through a predicate looked up in the adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	[Serializable]
	public class SegmentPatternConstructor
		: TypeConstructor
	{
		/// <summary>
		/// Binds the given functor to a fresh constructor; the constructor itself also binds
		/// RubyObject to the same instance in env.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		}
		/// <summary>
		/// The method definitions run only when the environment is not yet initialized, while the
		/// three variables below are redefined on every call.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.ProcessObjectAccordingType,
					new RuleClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.AddAdditionalObjects,
					new RuleClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.AddDefaultPropertiesToControl,
					new RuleClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.ToRes,
					new RuleClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.ToRes,
					new ClosureAtomOfId(0, env, globals));
			}
			env.defineVariable(MigrationSymbols.Extention,
				   SExpressionAtoms.ClsExtension);
			// Each variable gets the result of its own call to the Segment value with an empty
			// argument list.
			env.defineVariable(MigrationSymbols.DimNewDataBindingsCollection,
				env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals));
			env.defineVariable(MigrationSymbols.AdditionalObjects,
				env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals));
		}
		/// <summary>
		/// Needs at least two elements: for (A B c d) it binds ObjectType=A, Name=B and Elements to
		/// the segment (c d). A list of zero or one element yields the empty stream. The frame
		/// itself is returned as the single result.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
{
			Frame cframe = PairFrame.nil;
bool b=(exp==Compound.nil);
if(!b)
{
				cframe = cframe.addBinding(
						new Binding(MigrationSymbols.ObjectType, exp.car));
				exp = exp.cdr;
}
else
				return KStream.theEmptyStream;
			            b=(exp==Compound.nil);
			if(!b)
			{
				cframe = cframe.addBinding(
						new Binding(MigrationSymbols.Name, exp.car));
				exp = exp.cdr;
}
else
				return KStream.theEmptyStream;
			return BindRest(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// iseg is not read; the segment always runs from exp to the end of the list, so an empty
    /// remainder binds an empty segment.
    /// </summary>
    public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			return cframe.addBinding(
					new Binding(MigrationSymbols.Elements,
						new SegmentAtom(exp, Compound.nil)));
}
		public SegmentPatternConstructor(Environment e, Globals g) : base(MigrationSymbols.RubyObjectAmpersand)
{
			env = e;
			globals = g;
	type=MigrationSymbols.RubyObject;
	e.defineVariable(MigrationSymbols.RubyObject,this);
}
	}
	          /// <summary>
	          /// Matches (VbPropKeyword FontName x1 ... xn) where some xi is (NewKeyword
	          /// (TypeAmpersand SystemDrawingFontName) rest...). It binds S1 to the elements before
	          /// xi, S2 to rest, and S3 to the elements after xi.
	          /// </summary>
	          [Serializable]
public class InterleaveMatcher
 : Property
{
	    /// <summary>
	    /// wfeFunctorCheckExpression yields null when exp is not headed by the functor; otherwise
	    /// the cdr of the result holds the arguments.
	    /// </summary>
	    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
				MigrationSymbols.VbPropKeyword)) != null)
		{
			return MatchAfterKeyword(((Compound)(object)exp).cdr, cframe, env, globals);
		}
		else
			return KStream.theEmptyStream;
	}
	        public Flowable MatchAfterKeyword(Compound exp, Frame cframe, Environment env,
			Globals globals)
{
	    	    // Proceeds only when a first argument exists and is equalp to FontName, which is
	    	    // then skipped.
	    	    if(!(exp == Compound.nil || !exp.car.equalp(
	    			    SExpressionAtoms.FontName)))
exp = exp.cdr;
else
	    		    return KStream.theEmptyStream;
		return MatchSegmentSequence(exp, exp, cframe, env, globals);
	}
		    /// <summary>
		    /// Tries each suffix in turn; iseg stays at the list start while exp advances. For (a X
		    /// b) where only X matches, a fails and the end of S1 moves to (X b). X then matches,
		    /// giving S1 = (a) and S3 = (b).
		    /// </summary>
		    public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env,
			   Globals globals)
{
			Frame origcframe
=cframe;
			Flowable acc = null;
			// The segment is bound before the search and its end is mutated as exp advances, so
			// the bound S1 always ends at the element currently being tried.
			SegmentAtom derstart = new SegmentAtom(
					iseg,exp);
			cframe = cframe.addBinding(
					new Binding(MigrationSymbols.S1, derstart));
		while(exp != Compound.nil)
		{
			if((acc = MatchEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// After the first match the later positions are not searched yet. The label 2
				// promise resumes from exp.cdr with the original frame and a fresh S1, and
				// interleave merges those later alternatives with the current ones.
				return acc.interleave(
						new GenericPromise(this, 2, exp, iseg, origcframe, env, globals));
			}
			else
			{
				exp = exp.cdr;
				derstart.setEnd(exp);
			}
		}
		// Reached only when no position matched; exp is nil here, so this yields the empty stream.
		return MatchEachElement(exp, cframe, env, globals);
}
		    /// <summary>
		    /// Matches the head with MatchFirstPattern and, for each frame that produces, binds the
		    /// tail as S3 through label 1.
		    /// </summary>
		    public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env,
			   Globals globals)
{
			if(exp != Compound.nil)
			{
				return MatchFirstPattern(exp.car, cframe, env, globals).flatmap(
						new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
	    }
		    public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		    /// <summary>
		    /// As in BindRest, iseg is unused and S3 spans from exp to the end of the list.
		    /// </summary>
		    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe,
			   Environment env, Globals globals)
{
			return cframe.addBinding(
					new Binding(MigrationSymbols.SymbolS3,
						new SegmentAtom(exp, Compound.nil)));
}
	    		    public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
				MigrationSymbols.NewKeyword)) != null)
		{
			return MatchPatternList(((Compound)(object)exp).cdr, cframe, env, globals);
		}
		else
	    		    return KStream.theEmptyStream;
	}
			    /// <summary>
			    /// The loop body returns at once, so it acts as a test: the first argument must
			    /// satisfy MatchElement, and label 0 then binds the arguments after it as S2. An
			    /// empty argument list fails.
			    /// </summary>
			    public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env,
				   Globals globals)
{
while(exp != Compound.nil)
{
	return MatchElement(exp.car,cframe,env,globals).flatmap(
	new GenericInternalFunction(this,0,exp.cdr,env,globals));
}
				return KStream.theEmptyStream;
	}
		    public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
{
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		    public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe,
			   Environment env, Globals globals)
{
			return cframe.addBinding(
					new Binding(MigrationSymbols.S2,
						new SegmentAtom(exp, Compound.nil)));
}
		    public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,
				MigrationSymbols.TypeAmpersand)) != null)
		{
			return ValidateEnd(((Compound)(object)exp).cdr, cframe, env, globals);
		}
		else
			return KStream.theEmptyStream;
	}
	    		    /// <summary>
	    		    /// Succeeds only for a one-element list whose element is equalp to
	    		    /// SystemDrawingFontName, returning the frame unchanged. Nil, longer lists and
	    		    /// other elements give the empty stream.
	    		    /// </summary>
	    		    public Flowable ValidateEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil
||exp.cdr != Compound.nil
|| !exp.car.equalp(
			    SExpressionAtoms.SystemDrawingFontName)))
			return cframe;
	else
		return KStream.theEmptyStream;
	}
		/// <summary>
		/// Continuations resumed by the stream helpers. Label 2 receives the promise state from
		/// MatchSegmentSequence. Labels 1 and 0 receive the captured rest list, env and globals,
		/// with the frame arriving as arg. Any other label returns null.
		/// </summary>
		public override  Flowable call(int label, Object[] state, Sexp arg) {
			Flowable rv = null;
			switch (label) {
				case 2: { 
				  rv= MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 }break;
				case 1: { 
				  rv= MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 }break;
				case 0: { 
				  rv= MatchRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 }break;
}
			return rv;
	}
		public InterleaveMatcher(Environment e, Globals g)
{
			env = e;
			globals = g;
	type=MigrationSymbols.ControlFontProp;
	env.defineVariable(MigrationSymbols.ControlFontProp,this);
}
		/// <summary>
		/// Matching always starts from an empty frame.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable rv = null;
			Frame cframe = PairFrame.nil;
rv=MatchExpression(exp, cframe, env, globals);
			return rv;
	}
}
	    /// <summary>
	    /// Matches any value that AMHelper.isType accepts as VbUserType and binds it to
	    /// TypeKeyword. It then keeps the frame only if the predicate call in ApplyExecutingPattern
	    /// does not answer FALSE.
	    /// </summary>
	    [Serializable]
public class TypeCheckMatcher
 : Property
{
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
{
	bool b;
	b=matchresult==KStream.theEmptyStream;
	if(b)
	return KStream.theEmptyStream;
	Flowable acc=null;
	// Adjoining the frame lets the predicate see the TypeKeyword binding through
	// env.lookupVariable.
	acc=ApplyExecutingPattern(env.adjoin((Frame)matchresult),globals);
	b=acc==KStream.theEmptyStream;
	if(b)
acc=KStream.theEmptyStream;
	else{

// A singleton stream is compared with Globals.FALSE directly. Only FALSE rejects; any other value
// returns the original frame.
b=acc.isSingletonStream();
	if(b)
	{
	b=(object)acc==(object)Globals.FALSE;
	if(b)
	acc=KStream.theEmptyStream;
	else
	acc=matchresult;
}
	else
	{
		// For a multi-valued result, each non-FALSE element yields matchresult again through label
		// 0, so the same frame can appear several times.
		acc = acc.flatmap(new GenericInternalFunction(this,0,matchresult));
	}
	}
	return acc;
	}
		/// <summary>
		/// Applies the SegmentIncludes value to a two-element list. The first element is the result
		/// of executing GetCompleteName on the SymbolTable value with TypeKeyword as argument. The
		/// second is Segment applied to the constant list (VirtualTabPageName M4TabComponentName),
		/// which is built once and cached in SExpressionAtoms.CachedCompound08.
		/// </summary>
		public Flowable ApplyExecutingPattern(Environment env, Globals globals)
{
	    	return env.lookupVariable(
MigrationSymbols.SegmentIncludes).apply(
			    MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(

			    	env.lookupVariable(MigrationSymbols.Segment).apply(SExpressionAtoms.CachedCompound08
!= null?SExpressionAtoms.CachedCompound08:(SExpressionAtoms.CachedCompound08=new Compound(SExpressionAtoms.VirtualTabPageName, new Compound(SExpressionAtoms.M4TabComponentName, Compound.nil))), null, globals).crossCons(Compound.nil)
			    ), null, globals);
	}
	    		    /// <summary>
	    		    /// Returns the frame with TypeKeyword bound to exp, or the empty stream when
	    		    /// the type test fails.
	    		    /// </summary>
	    		    public Flowable CheckTypeAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		    if(AMHelper.isType(MigrationSymbols.VbUserType,
				    exp,env,globals))
{
			cframe = cframe.addBinding(
					new Binding(MigrationSymbols.TypeKeyword, exp));
}
	    		    else
	    			    return KStream.theEmptyStream;
		return cframe;
	}
		/// <summary>
		/// Label 0 filters each predicate result: FALSE drops it, and anything else yields the
		/// frame stored in state[0].
		/// </summary>
		public override  Flowable call(int label, Object[] state, Sexp arg) {
			Flowable rv = null;
			switch (label) {
				case 0: { 
				if ((object)arg == (object)Globals.FALSE) {
					  return KStream.theEmptyStream;
					} else {
					  rv= (Flowable)state[0];
					} }break;
}
			return rv;
	}
		public TypeCheckMatcher(Environment e, Globals g)
{
			env = e;
			globals = g;
	type=MigrationSymbols.PTabpageType;
	env.defineVariable(MigrationSymbols.PTabpageType,this);
}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable rv = null;
			Frame cframe = PairFrame.nil;
rv=ProcessMatchResult(CheckTypeAndBind(exp, cframe, env, globals), env, globals);
			return rv;
	}
}
}
