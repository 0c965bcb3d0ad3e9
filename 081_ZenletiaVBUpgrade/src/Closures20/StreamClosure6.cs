/*
 * Implements four rewrite rules in one closure, with closureid choosing the rule. Each rule
 * matches an argument list against a pattern and builds a rewritten expression from the bindings
 * it collects. apply runs the matcher for its rule, which returns KStream.theEmptyStream on
 * failure or a stream of Frame bindings on success. apply then runs the rule's result builder in
 * env adjoined with the first frame, or, when exp is UpgradeSymbols.Callxoperator, flatmaps that
 * builder over every frame. Later alternatives and longer segments are tried lazily through
 * GenericPromise and GenericInternalFunction objects that re-enter call with a numeric label, so
 * the labels in call, the numbers at each construction site and the order of each state array must
 * stay in step.
 */
#pragma warning disable 109

using System;
using MSForms = System.Windows.Forms;

namespace Zenletia.VBUpgrade.Closures20 {
	/// <summary>
	/// One class serves all four rules: closureid picks the rule in apply, and the label passed to
	/// call picks the deferred step, so both numbering schemes belong to this class alone.
	/// </summary>
	[Serializable()]
	public class StreamClosure6:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Matcher for rule 3. It binds the first argument to TargetPrimitiveType and hands the
		/// rest to ExpandSegments, which splits the rest into a segment and one final item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginExpansion( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings start from the empty PairFrame.nil, and each addBinding result is kept by
			// reassigning new_env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				new_env = new_env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetPrimitiveType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp =  exp.cdr;
			}else {
				// An empty argument list cannot supply TargetPrimitiveType, so rule 3 fails before
				// any segment work is done.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed twice: once as the cursor that will move, and once as iseg, the fixed
			// start of the segment.
			return ExpandSegments( exp,  exp,  new_env,  env,  globals);
		}
		
		/// <summary>
		/// Binds SourceTypeOpt to a SegmentAtom that runs from iseg to the cursor exp, then
		/// advances the cursor one cell at a time until BindLastItem accepts what is left, which
		/// happens only when exactly one element remains. Trace with remaining (a b c): (a b c) and
		/// (b c) fail, the cursor moves to (c), the segment covers a b, and PartiallyExpandedExp
		/// becomes c. With (a) the segment is empty and a is the last item. With an empty list
		/// nothing matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// ocframe keeps the frame from before SourceTypeOpt was bound, so the deferred retry
			// can bind a new SegmentAtom instead of reusing this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sep_pair =  null;
			// The same SegmentAtom object goes into the frame binding, so the setEnd calls below
			// change the segment already bound in cframe.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom new_val_33a =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The segment is bound before the loop, so every frame produced below carries it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceTypeOpt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new_val_33a)));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// A match ends the loop at once; any further solution can only come from the
				// promise.
				if (!((sep_pair = BindLastItem( exp,  cframe,  env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The promise resumes through call label 11, with exp.cdr as the new cursor
					// and ocframe as the base frame. Because BindLastItem only matches the last
					// element, that retry starts at an empty list and yields no more frames.
					return sep_pair.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new Object[]{exp, iseg, ocframe, env, globals}));
				}else {
					// Moving the cursor and then setting the segment's end keep the two in step,
					// so the segment always covers exactly the elements skipped so far.
					exp =  exp.cdr;
					new_val_33a.setEnd( exp);
				}
			}
			// Reached only when the cursor has run off the end, including when the starting list
			// was empty; BindLastItem on an empty list returns the empty stream.
			return BindLastItem( exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element list. It binds that element to PartiallyExpandedExp and
		/// returns the extended frame itself as the Flowable result. An empty list, or one with two
		/// or more elements, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastItem( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PartiallyExpandedExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 3, run in an environment that holds the match bindings. It
		/// applies the function bound to ApplyTypeConversionFunctionRescue to a list built as
		/// follows: first ToRes applied to TargetPrimitiveType, then the result of ToRes on the
		/// SourceTypeOpt segment joined by crossAppend rather than consed, and last ToRes applied
		/// to PartiallyExpandedExp. Each ToRes call receives a one-element list made by crossCons
		/// onto Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultStream( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.ApplyTypeConversionFunctionRescue).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TargetPrimitiveType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.SourceTypeOpt).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 2. The first argument must be a KeywordByte form with no arguments.
		/// Each frame from that check goes, with the remaining arguments, through call label 9 to
		/// ExpandFramesThenRest. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadThenRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first check starts from the empty frame and binds nothing.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// exp.cdr, env and globals are captured in this order; label 9 reads them back as
				// state[0], state[1] and state[2].
				return EvaluateFirstFunctor( exp.car,  new_env,  env,  globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of rule 2. The next argument must be one of the three no-argument forms
		/// tried by EvaluateHeadInterleaved, and each frame that passes continues through call
		/// label 8 to BindSingleItem on what is left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFramesThenRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return EvaluateHeadInterleaved( exp.car,  cframe,  env,  globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals}));
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step of rule 2: exactly one argument must remain, and it is bound to Exp. Rule 2
		/// therefore accepts a KeywordByte form, then a KeywordShort, KeywordInteger or KeywordLong
		/// form, then one item, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries three alternatives on one expression and merges their frames with interleave. The
		/// KeywordShort form is tried now. The KeywordInteger form comes through promise label 7,
		/// and its own stream is interleaved with promise label 6 for the KeywordLong form. Every
		/// alternative starts from ocframe, the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadInterleaved( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sep_pair =  null;
			sep_pair =  EvaluateFunctorThird( exp,  cframe,  env,  globals);
			return sep_pair.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new Object[]{exp, ocframe, env, globals}));
		}
		
		/// <summary>
		/// Reached through call label 6; forwards to the KeywordLong check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpDispatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateFunctorTail( exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Reached through call label 7; forwards to the KeywordInteger check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpSecondary( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateFunctorTailAlt( exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Matches only a KeywordLong form. wfeFunctorCheckExpression returns null on a mismatch;
		/// otherwise the cdr of its result is read as the form's argument list, which ExpectNoTail
		/// requires to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordLong))) != null)) {
				return ExpectNoTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only an empty list and then passes the frame through unchanged; any leftover
		/// argument fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check as EvaluateFunctorTail, but for a KeywordInteger form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTailAlt( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordInteger))) != null)) {
				return ExpectEmptyTailAlt( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty-tail check for the KeywordInteger form; a non-empty tail gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTailAlt( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check for a KeywordShort form with no arguments; this is the first alternative
		/// tried in rule 2's second step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorThird( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordShort))) != null)) {
				return ExpectEmptyTailThird( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty-tail check for the KeywordShort form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTailThird( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 2's first check: the expression must be a KeywordByte form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordByte))) != null)) {
				return ExpectEmptyTailFourth( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty-tail check for the KeywordByte form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTailFourth( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 2. It applies the function bound to KeywordCast to a two-element
		/// list: the value bound to Exp, followed by the result of applying the function bound to
		/// KeywordByte to an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedStreamAlt( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(env.lookupVariable(UpgradeSymbols.KeywordByte).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 1, shaped like rule 2's. The first argument must be a KeywordShort form
		/// with no arguments, and the remaining arguments continue through call label 4 to
		/// ExpandSegmentsRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return EvaluateFirstFunctor2( exp.car,  new_env,  env,  globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of rule 1. The next argument must be a KeywordInteger or KeywordLong form,
		/// and what is left goes through call label 3 to BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return EvaluateHeadInterleaved2( exp.car,  cframe,  env,  globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step of rule 1: exactly one argument must remain, and it is bound to Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Interleaves two alternatives that start from the same frame: the KeywordInteger form now
		/// and, through promise label 2, the KeywordLong form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadInterleaved2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sep_pair =  null;
			sep_pair =  EvaluateFunctorTail3( exp,  cframe,  env,  globals);
			return sep_pair.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[]{exp, ocframe, env, globals}));
		}
		
		/// <summary>
		/// Reached through call label 2; forwards to the KeywordLong check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpDispatch2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateFunctorTail2( exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Matches a KeywordLong form whose argument list is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordLong))) != null)) {
				return ExpectEmptyTail2( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTail2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a KeywordInteger form whose argument list is empty; this is the first
		/// alternative tried in rule 1's second step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail3( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordInteger))) != null)) {
				return ExpectEmptyTail3( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTail3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1's first check: the expression must be a KeywordShort form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordShort))) != null)) {
				return ExpectEmptyTail4( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTail4( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 1. It has the same shape as BuildJoinedStreamAlt, but the second
		/// argument to the KeywordCast function comes from applying the KeywordShort function to an
		/// empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedStream2( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(env.lookupVariable(UpgradeSymbols.KeywordShort).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 0. It binds the first argument to TargetType and sends the rest to
		/// ExpandSegmentsMatch; an empty list fails. TargetType must be bound here because
		/// MatchPairedKeys reads it back from the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentsMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				new_env = new_env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp =  exp.cdr;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ExpandSegmentsMatch( exp,  exp,  new_env,  env,  globals);
		}
		
		/// <summary>
		/// Same segment loop as ExpandSegments, but the final item must pass EvaluateLastItem, and
		/// retries come back through call label 0. Trace: for remaining (p q (KeywordCast e T
		/// (KeywordVariant))), the cursor stops at the last element, SourceTypeOpt covers p q, and
		/// the cast form is then checked against TargetType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sep_pair =  null;
			// The segment object is shared with the binding below, so setEnd updates the bound
			// segment as well.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom new_val_29a =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceTypeOpt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new_val_29a)));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The loop stops at the first frame stream accepted. If the last element is not an
				// acceptable cast form, the cursor moves past it and the call after the loop
				// returns the empty stream.
				if (!((sep_pair = EvaluateLastItem( exp,  cframe,  env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The retry through label 0 rebuilds the segment from ocframe with the cursor
					// one cell further on.
					return sep_pair.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{exp, iseg, ocframe, env, globals}));
				}else {
					exp =  exp.cdr;
					new_val_29a.setEnd( exp);
				}
			}
			return EvaluateLastItem( exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Only a single remaining element is checked, and it must be a KeywordCast form; a list
		/// with more or fewer elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastItem( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return EvaluateFunctorItem( exp.car,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a KeywordCast form and passes that form's argument list to MatchPairedKeys.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordCast))) != null)) {
				return MatchPairedKeys( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the cast form's three arguments in order. The first is bound to Expr. The second
		/// must be equalp to the first value bound to TargetType. The third must be the last
		/// argument and a KeywordVariant form with no arguments. A missing argument, a mismatch or
		/// extra arguments give the empty stream. Example: (e T (KeywordVariant)) with TargetType
		/// bound to T binds Expr to e.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedKeys( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// __continue40 is true whenever matching must stop, and it is recomputed before each
			// later check.
			bool __continue40 =  (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ((!__continue40)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp =  exp.cdr;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The comparison reads TargetType from cframe, so it works only after
			// BeginSegmentsMatch has bound that name.
			__continue40 =  (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!cframe.getBinding(UpgradeSymbols.TargetType).firstValue().equalp(exp.car)))));
			if ((!__continue40)) {
				exp =  exp.cdr;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The third argument must be the last one, so any trailing argument makes the match
			// fail.
			__continue40 =  (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			if ((!__continue40)) {
				return EvaluateFunctorValue( exp.car,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a KeywordVariant form and requires its argument list to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorValue( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.KeywordVariant))) != null)) {
				return ExpectEmptyValueTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyValueTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder for rule 0: the rewrite is just the value bound to Expr, so (T ...
		/// (KeywordCast e T (KeywordVariant))) yields e.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnVariable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.Expr);
		}
		/// <summary>
		/// Entry point for the deferred steps created in this class. label picks the step, state
		/// holds the values captured when the promise or function was built, and arg is the value
		/// supplied at run time. Labels 12, 10, 5 and 1 run a result builder in env adjoined with
		/// arg's head frame. Labels 11 and 0 resume a segment loop one cell further on. Labels 9,
		/// 4, 8 and 3 continue a matcher with arg as the frame. Labels 7, 6 and 2 try the next
		/// keyword alternative. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label) {
				// The adjoined environment is also written to InternalFunction.addjoinresult
				// before it is passed to the builder.
				case 12 : retval = BuildResultStream( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])); break;
				// state[0].cdr moves the cursor past the position that already matched; state[2]
				// is the frame from before the segment binding.
				case 11 : retval = ExpandSegments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4])); break;
				case 10 : retval = BuildJoinedStreamAlt( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])); break;
				case 9 : retval = ExpandFramesThenRest( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
				case 8 : retval = BindSingleItem( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
				// Label 7 tries the KeywordInteger form and chains label 6 with the same state, so
				// the KeywordLong form is tried only when the stream reaches it.
				case 7 : retval = EvaluateSexpSecondary( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])})); break;
				case 6 : retval = EvaluateSexpDispatch( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])); break;
				case 5 : retval = BuildJoinedStream2( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])); break;
				case 4 : retval = ExpandSegmentsRest( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
				case 3 : retval = BindSingleValue( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
				case 2 : retval = EvaluateSexpDispatch2( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])); break;
				case 1 : retval = ReturnVariable( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])); break;
				case 0 : retval = ExpandSegmentsMatch( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4])); break;
				default: break;
			}
			return retval;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; it is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The environment goes to the base ClosureAtom, whose env is read by apply and call;
		/// globals is not stored.
		/// </summary>
		public StreamClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid=cid;
		}

		 /// <summary>
		 /// Runs the rule picked by closureid on args. On a match, exp decides the shape of the
		 /// answer. Unless exp is UpgradeSymbols.Callxoperator, only the first frame is used and
		 /// one rewritten expression comes back. When it is Callxoperator, the result builder is
		 /// flatmapped over every frame through label 12, 10, 5 or 1. An id outside 0 to 3 leaves
		 /// both locals null and returns null.
		 /// </summary>
		 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = null;
			 switch(closureid){
				 case 3 :
					 arglist =  BeginExpansion( args,  env,  globals);
					 // theEmptyStream is compared by reference, so matchers must return that exact
					 // object to signal failure.
					 if (arglist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 if (exp != UpgradeSymbols.Callxoperator) {
							 // getHead takes only the first matching frame; later solutions are
							 // never evaluated on this path.
							 retval =  BuildResultStream(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arglist.getHead())), globals);
						 }else {
							 // Each frame is handed to call with label 12, which rebuilds the
							 // environment from it; globals is the only captured state.
							 retval =  arglist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[]{globals}));
						 }
					 }
					 break;
				 case 2 :
					 arglist =  ExpandHeadThenRest( args,  env,  globals);
					 if (arglist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 if (exp != UpgradeSymbols.Callxoperator) {
							 retval =  BuildJoinedStreamAlt(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arglist.getHead())), globals);
						 }else {
							 retval =  arglist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[]{globals}));
						 }
					 }
					 break;
				 case 1 :
					 arglist =  ExpandFrameHead( args,  env,  globals);
					 if (arglist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 if (exp != UpgradeSymbols.Callxoperator) {
							 retval =  BuildJoinedStream2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arglist.getHead())), globals);
						 }else {
							 retval =  arglist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals}));
						 }
					 }
					 break;
				 case 0 :
					 arglist =  BeginSegmentsMatch( args,  env,  globals);
					 if (arglist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 if (exp != UpgradeSymbols.Callxoperator) {
							 retval =  ReturnVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arglist.getHead())), globals);
						 }else {
							 retval =  arglist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
						 }
					 }
					 break;
				 }
			// When no rule matched, a Callxoperator request gets the empty stream, a symbol exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException.
			if (arglist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			    if (exp == UpgradeSymbols.Callxoperator) {
			       retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }else{
			    	if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
			    		 retval = exp;
			    	}else{
			         	throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			    	}
			    }

			}
			return retval;
		}
		
		/// <summary>
		/// Returns a closure for the same rule bound to another environment; globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamClosure6(closureid, env, null);
		}
	}
}
