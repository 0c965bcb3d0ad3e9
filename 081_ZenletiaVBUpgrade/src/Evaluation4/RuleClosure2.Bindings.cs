/*
 * Matches s-expression lists against pattern shapes and yields streams of binding frames, where
 * KStream.theEmptyStream means no match. ApplyTwoBindings binds the first two elements and passes
 * the rest to a segment search that tries each position for a vbProp form carrying DataFieldName.
 * EvaluateSegmentsFromTail runs the same search for vbProp forms carrying DataSourceName. Each
 * element match is flat-mapped through a GenericInternalFunction, and the first hit is interleaved
 * with a GenericPromise holding the search position. ApplyLookedUpProcedure matches the value of X
 * against a RubyObjectRef form and, on success, applies the procedure bound to
 * GetDataBindingsInfo1.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation4
{
    public partial class RuleClosure2 : ClosureAtom
    {
        
        /// <summary>
        /// Needs at least two elements: with (t n a b), Type is bound to t, Name to n, and (a b) is
        /// searched. A shorter list yields the empty stream.
        /// </summary>
        public Flowable ApplyTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.NameSymbol,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.InterleaveSegments2(exp,exp,cframe,env,globals);

		}

		/// <summary>
		/// Binds S1 to a segment that starts at iseg and ends at exp, so it begins empty. It grows
		/// by one element for each position whose element fails to match.
		/// </summary>
		public Flowable InterleaveSegments2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before S1 is added, so the deferred promise does not receive
            // the S1 binding made here.
            Frame theFrame = cframe;
            Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aSegVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame holds the same aSegVar object that setEnd changes below, so S1 always
            // covers the elements skipped so far.
            cframe= cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol, aSegVar));
			while ((exp != Compound.nil))
			{
				// The first position with a non-empty match stops the loop; the remaining
				// positions are left to the promise.
				if (((result=this.FlatMapEachSegment(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Promise selector 3 gets the current position, the segment start and the
					// frame without S1.
					return result.interleave(new GenericPromise(this, 3, new object[] {exp, iseg, theFrame, env, globals}));
				}
				exp = exp.cdr;
				// For (a b), if a fails, exp becomes (b) and S1 now covers (a).
				aSegVar.setEnd(exp);
			}
			// The loop only ends when exp is nil, so this call returns the empty stream.
			return this.FlatMapEachSegment(exp,cframe,env,globals);

		}
		public Flowable FlatMapEachSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
			{
				// Matches the element at this position, then flat-maps every resulting frame
				// through internal function 2 with the remainder after it.
				return this.MatchFunctorSegments(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			return this.EvaluateSegmentsFromTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same search as InterleaveSegments2, but it binds S2, matches with FlatMapSequence and
		/// defers through promise selector 1.
		/// </summary>
		public Flowable EvaluateSegmentsFromTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame theFrame = cframe;
            Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aSegVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe= cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol, aSegVar));
			while ((exp != Compound.nil))
			{
				if (((result=this.FlatMapSequence(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, theFrame, env, globals}));
				}
				exp = exp.cdr;
				aSegVar.setEnd(exp);
			}
			return this.FlatMapSequence(exp,cframe,env,globals);

		}
		public Flowable FlatMapSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
			{
				// Flat-maps each frame from the DataSourceName match through internal function 0
				// with the remaining elements.
				return this.MatchFunctorArguments(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			return this.BindRestSegmentFromTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentFromTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
			// Binds S3 to everything from exp to the end of the list, so it always succeeds. The
			// extended frame is the single result.
			return cframe=cframe.addBinding(new Binding(GeneratorSymbols.S3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			// wfeFunctorCheckExpression returns null when exp is not a vbProp form. Otherwise its
			// result is cast to Compound, and its cdr holds the arguments.
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.VbPropSymbol)) != null))
			{
				return this.BindThreeArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The pattern is exactly (DataSourceName data flag). Any other length, or a different
            // first atom, yields the empty stream.
            if ((exp.Length() == 3))
			{
				if (!exp.car.equalp(BindingAtoms.DataSourceName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.DataSymbol,exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.DefFlag3Symbol,exp.car));
				exp = exp.cdr;
				// The frame itself is the Flowable result, carrying the Data and DefFlag3
				// bindings.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable MatchFunctorSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.VbPropSymbol)) != null))
			{
				return this.BindThreeArgumentsAlt(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Mirrors BindThreeArguments for (DataFieldName field flag), binding Fld and DefFlag1
		/// instead.
		/// </summary>
		public Flowable BindThreeArgumentsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 3))
			{
				if (!exp.car.equalp(BindingAtoms.DataFieldName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol,exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.DefFlag1Symbol,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable ApplyLookedUpProcedure(Environment env, Globals globals)
        {
			// Only the first element of X's value is matched.
			Sexp heads = env.lookupVariable(GeneratorSymbols.XSymbol).getHead();
            Flowable result = null;
            Frame fstate = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from the empty PairFrame, so only bindings made by
			// MatchBindingSegment reach the environment.
			if (((result=this.MatchBindingSegment(heads,fstate,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the result is used. Any later frames are ignored.
				env = env.adjoin((Frame)result.getHead());
				// The procedure gets S's value, cross-appended with nil, as its argument, and null
				// as its second argument.
				return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// A value that is not a RubyObjectRef form cannot be handled, so this throws with
				// MatchCaseName.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(BindingAtoms.MatchCaseName);
			}

		}
		public Flowable MatchBindingSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.RubyObjectRefSymbol)) != null))
			{
				return this.BindSegmentEntry(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		public Flowable BindSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			return this.BindSegmentEntryFromTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentEntryFromTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
			// S covers every argument of the RubyObjectRef form, so once the functor check passes,
			// the match cannot fail.
			return cframe=cframe.addBinding(new Binding(GeneratorSymbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}
