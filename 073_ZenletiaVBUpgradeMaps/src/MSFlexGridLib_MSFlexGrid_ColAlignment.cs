/*
 * Translates one matched input expression, either an indexed property read or an assignment to
 * one, into a rewrite-rule application or into emitted output, using hand-written matchers whose
 * results are streams of binding frames. apply binds the incoming arguments as Symbols.Input, and
 * TranslateProperty tries an IndexedAccess pattern and then an Assignment pattern, each binding
 * Target, Member, ArgumentList and Rest (plus Value for assignments) into a frame that is adjoined
 * to the environment. For assignments, TranslateAssignedValue tests the assigned value against ten
 * alignment matchers in index order and emits prefix, target, infix, arguments and a mapped
 * constant through the Executing emitter, falling back to the unparsed value. Matchers that need
 * lazy alternatives or per-frame continuations hand their work to call() through numbered promise
 * and function labels, so those numbers tie the two halves of the class together.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The matcher methods below share one contract: a failed shape test returns
	/// KStream.theEmptyStream, and a success returns the frame (a Frame is itself a Flowable) or a
	/// stream of frames. Callers detect failure by comparing the result with that singleton by
	/// reference, so a matcher must return exactly KStream.theEmptyStream and not some other empty
	/// stream.
	/// </summary>
	[Serializable]
	public class MSFlexGridLib_MSFlexGrid_ColAlignment:ClosureAtom
	{
		
		/// <summary>
		/// Adds no state of its own; apply later reads the inherited env field as the parent
		/// environment for the Input binding.
		/// </summary>
		public MSFlexGridLib_MSFlexGrid_ColAlignment(Environment env):base(env)
		{
		}
		/// <summary>
		/// Called when the closure is invoked. The result is whatever TranslateProperty produces,
		/// including Compound.nil when the input matches neither the indexed-access pattern nor the
		/// assignment pattern.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The environment returned here must bind Symbols.Input, because TranslateProperty
			// reads that binding back immediately with lookupVariable.
			env = MUtils.mmpat(Symbols.Input, args, this.env);
			return TranslateProperty(env, globals);
		}
		
		/// <summary>
		/// Chooses between two shapes of input. The indexed-access shape is rebuilt and handed to
		/// the ApplyRule function. The assignment shape is passed on to TranslateAssignedValue.
		/// Each successful match adds its bindings to a copy of env through adjoin, so the names
		/// used in the output (Target, Member, ArgumentList, Rest, Value) resolve only after the
		/// matching branch has adjoined its frame.
		/// </summary>
		public Flowable TranslateProperty(Environment env, Globals globals)
		{
			// Only the head of the Input binding is matched; both patterns test its functor first.
			Sexp _temp_ColumnAlignment = env.lookupVariable(Symbols.Input).getHead();
			Flowable ptree = null;
			// Each pattern starts from the empty frame, so only bindings made by that pattern are
			// visible when its frame is adjoined.
			Frame pframe = PairFrame.nil;

			// Example: a head of IndexedAccess(MemberAccess(g, m), Arguments(i), x) binds Target
			// to g and Member to m in MatchTargetMember. The label 1 continuation then matches
			// Arguments(i) and binds ArgumentList to the segment (i), and the label 0 continuation
			// binds Rest to the segment (x). A head whose functor is Assignment fails here at the
			// first functor check and falls through to the next branch.
			if ((ptree = MatchIndexedAccess(_temp_ColumnAlignment, pframe, env, globals)) != KStream.theEmptyStream) {
				// Only the first frame of the match stream is used. The indexed-access pattern
				// yields at most one frame, because every step either fails or returns a single
				// frame.
				env = env.adjoin((Frame)ptree.getHead());
				// Rebuilds the matched expression from its bindings and passes ApplyRule a
				// three-element list: ColAlignmentRule, the rebuilt expression, and a new
				// ColAlignmentLambda built from the current env and globals. In the rebuild,
				// MemberAccess is applied to (Target Member), Arguments is applied to the
				// ArgumentList segment spliced in by crossAppend, and the Rest segment is spliced
				// after it. For the example above the rebuilt expression has the shape
				// IndexedAccess(MemberAccess(g, m), Arguments(i), x).
				return env.lookupVariable(Symbols.ApplyRule).apply(
					((Sexp)Literals.ColAlignmentRule).crossCons(
						env.lookupVariable(Symbols.IndexedAccess).apply(
							env.lookupVariable(Symbols.MemberAccess).apply(
								env.lookupVariable(Symbols.Target).crossCons(
									env.lookupVariable(Symbols.Member).crossCons(Compound.nil)),
								null, globals)
							.crossCons(
								env.lookupVariable(Symbols.Arguments).apply(
									env.lookupVariable(Symbols.ArgumentList).crossAppend(Compound.nil), null, globals)
								.crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Compound.nil))),
							null, globals)
						.crossCons(((Sexp)new ColAlignmentLambda(0, env, globals)).crossCons(Compound.nil))),
					null, globals);
			} else if ((ptree = MatchAssignment(_temp_ColumnAlignment, pframe, env, globals)) != KStream.theEmptyStream) {
				// Example: Assignment(IndexedAccess(MemberAccess(g, m), Arguments(i)), v) yields
				// Target g, Member m, ArgumentList (i), an empty Rest segment, and Value v, all in
				// one frame.
				env = env.adjoin((Frame)ptree.getHead());
				// Rest is bound by the assignment match but is not used when emitting. Only
				// Target, ArgumentList and Value reach the output.
				return TranslateAssignedValue(env, globals);
			} else {
				// Neither pattern matched. The caller receives an empty compound, and nothing is
				// emitted or rewritten.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Emits an assignment as prefix, target, infix, arguments and value, through the emitter
		/// found under Symbols.Executing. The value is replaced by a mapped constant when it
		/// matches one of ten alignment forms, 0 to 9, each tested in that order. The first match
		/// wins, so if a value could satisfy two indices, the lower index decides the output. When
		/// none matches, the value is unparsed as written.
		/// </summary>
		public Flowable TranslateAssignedValue(Environment env, Globals globals)
		{
			// Value was bound by BindAssignedValue during the assignment match in
			// TranslateProperty; only its head is tested.
			Sexp _temp_Alignment = env.lookupVariable(Symbols.Value).getHead();
			Flowable ptree = null;
			Frame pframe = PairFrame.nil;

			// Each MatchAlignmentN accepts three forms: a bare Constant carrying AlignmentNameN, a
			// MemberAccess whose member is that Constant, or a value equal to AlignmentValueN.
			if ((ptree = MatchAlignment0(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				// The alignment matchers bind nothing new, so adjoining their frame leaves Target,
				// ArgumentList and Value as bound by the assignment match.
				env = env.adjoin((Frame)ptree.getHead());
				// The emitter bound to Symbols.Emitter is wrapped by MUtils.the_sexecuting.
				// Calling apply on the result with the assembled list produces this method's
				// return value.
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				// Target is wrapped in a one-element list because Unparse is applied to an
				// argument list, not to a bare expression.
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				// ArgumentList holds a segment. Consing it into a one-element list passes the
				// whole segment to Unparse as a single argument.
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				// MapConstant is looked up as a function and applied below to a one-element list
				// holding the replacement target for this index.
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				// The argument list for MapConstant is built on first use and stored back in
				// Literals.AlignmentArgs0, so later translations reuse the same Compound instead
				// of allocating a new one.
				Compound alignment = Literals.AlignmentArgs0;
				// Null means the cache has not been filled yet. The list always has exactly one
				// element, AlignmentTarget0.
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget0, (Compound)Compound.nil);
					Literals.AlignmentArgs0 = alignment;
				}
				// Assembles the list OutputPrefix, unparsed target, OutputInfix, the unparsed
				// arguments spliced in by crossAppend, and finally the MapConstant result as the
				// last element. For target g, arguments (i) and index 0 the list reads: prefix, g,
				// infix, i, mapped constant.
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment1(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				// This branch repeats branch 0 for index 1, with AlignmentArgs1 and
				// AlignmentTarget1 as its cache and constant. The later branches follow the same
				// pattern for their own index.
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs1;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget1, (Compound)Compound.nil);
					Literals.AlignmentArgs1 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment2(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs2;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget2, (Compound)Compound.nil);
					Literals.AlignmentArgs2 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment3(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs3;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget3, (Compound)Compound.nil);
					Literals.AlignmentArgs3 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment4(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs4;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget4, (Compound)Compound.nil);
					Literals.AlignmentArgs4 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment5(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs5;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget5, (Compound)Compound.nil);
					Literals.AlignmentArgs5 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment6(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs6;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget6, (Compound)Compound.nil);
					Literals.AlignmentArgs6 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment7(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs7;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget7, (Compound)Compound.nil);
					Literals.AlignmentArgs7 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment8(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs8;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget8, (Compound)Compound.nil);
					Literals.AlignmentArgs8 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else if ((ptree = MatchAlignment9(_temp_Alignment, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ptree.getHead());
				Flowable executing = MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter));
				Flowable target = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals);
				Flowable arguments = env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals);
				Flowable mapConstant = env.lookupVariable(Symbols.MapConstant);
				Compound alignment = Literals.AlignmentArgs9;
				if (alignment == null)
				{
					alignment = new Compound((Sexp)Literals.AlignmentTarget9, (Compound)Compound.nil);
					Literals.AlignmentArgs9 = alignment;
				}
				return executing.apply(((Sexp)Literals.OutputPrefix).crossCons(target.crossCons(((Sexp)Literals.OutputInfix).crossCons(arguments.crossAppend(mapConstant.apply(alignment, null, globals).crossCons(Compound.nil))))), null, globals);
			} else {
				// Fallback when the value matches none of the ten alignment forms. No alignment
				// bindings exist here, so only the assignment-match bindings are used.
				ptree = PairFrame.nil;
				env = env.adjoin((Frame)ptree.getHead());
				// Same output shape as the alignment branches, but the last element is the Value
				// expression unparsed as written instead of a MapConstant result. An unrecognised
				// value is therefore still emitted, not dropped.
				return MUtils.the_sexecuting(Symbols.Executing, env.lookupVariable(Symbols.Emitter)).apply(
					((Sexp)Literals.OutputPrefix).crossCons(
						env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Target).crossCons(Compound.nil), null, globals)
						.crossCons(((Sexp)Literals.OutputInfix).crossCons(
							env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.ArgumentList).crossCons(Compound.nil), null, globals)
							.crossAppend(env.lookupVariable(Symbols.Unparse).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil))))),
					null, globals);
			}
		}
		
		/// <summary>
		/// Combines the three accepted forms for index 9. The bare-constant form is tested at once.
		/// The qualified and literal forms wait behind promise label 24, which call() forces when
		/// the stream needs more elements.
		/// </summary>
		public Flowable MatchAlignment9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			// A match on the bare constant form, Constant(AlignmentName9), yields the incoming
			// frame unchanged.
			matches = MatchConstant9(exp, cframe, env, globals);
			// The state array holds exp, cframe, env and globals in that order; cases 24 and 23 of
			// call() cast the entries back using those positions.
			return matches.interleave((Forzable)new GenericPromise(this, 24, new object[] { exp, cframe, env, globals }));
		}
		
		/// <summary>
		/// Compares the whole value with AlignmentValue9 using equalp, which tests structure and
		/// not reference. A match yields the frame unchanged.
		/// </summary>
		public Flowable MatchLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue9))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// The qualified form for index 9 is a MemberAccess whose member is
		/// Constant(AlignmentName9). The object it is accessed on is not constrained.
		/// </summary>
		public Flowable MatchQualified9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess9(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not have the given functor. On
		/// success its cdr is the operand list that MatchMember9 inspects.
		/// </summary>
		public Flowable MatchMemberAccess9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember9(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands: an unconstrained object and a member that must be
		/// Constant(AlignmentName9).
		/// </summary>
		public Flowable MatchMember9(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// No operands at all: fail before stepping past the object.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// Skips the object operand; whatever it is, it is accepted without being bound.
			exp = exp.cdr;
			// Fails if nothing follows the object or if more than one operand follows it. For
			// example, MemberAccess(o, c) passes, while MemberAccess(o) and MemberAccess(o, c, d)
			// fail.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant9(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// The member must itself be a Constant node. Its single argument is checked against the
		/// name for index 9.
		/// </summary>
		public Flowable MatchMemberConstant9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant9(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant9(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-argument Constant whose argument equals AlignmentName9.
			// Constant() and Constant(AlignmentName9, y) both fail.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName9))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// The bare form: the value itself is a Constant node, tested before the qualified and
		/// literal forms.
		/// </summary>
		public Flowable MatchConstant9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant9(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test as CheckMemberConstant9, applied to a Constant that stands alone instead of
		/// sitting inside a MemberAccess.
		/// </summary>
		public Flowable CheckConstant9(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName9))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 8 version of the three-form match. Promise label 22 leads to the qualified form,
		/// which in turn chains to label 21 for the literal form.
		/// </summary>
		public Flowable MatchAlignment8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant8(exp, cframe, env, globals);
			// Label 22 must match case 22 in call(); renumbering one without the other would run a
			// different matcher.
			return matches.interleave((Forzable)new GenericPromise(this, 22, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue8))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess8(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember8(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same two-operand rule as MatchMember9: skip the object, then require exactly one
		/// remaining member operand.
		/// </summary>
		public Flowable MatchMember8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant8(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant8(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-argument Constant equal to AlignmentName8 passes.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName8))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant8(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName8))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 7 version of the three-form match. It uses labels 20 and 19 for the deferred
		/// qualified and literal forms.
		/// </summary>
		public Flowable MatchAlignment7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant7(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 20, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue7))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess7(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember7(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same two-operand rule applies: one unconstrained object and exactly one Constant
		/// member.
		/// </summary>
		public Flowable MatchMember7(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant7(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant7(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant7(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName7))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant7(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant7(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName7))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 6 version of the three-form match, with deferred labels 18 and 17.
		/// </summary>
		public Flowable MatchAlignment6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant6(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 18, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue6))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess6(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember6(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant6(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant6(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A one-argument Constant equal to AlignmentName6 is required.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName6))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant6(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName6))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 5 version of the three-form match, with deferred labels 16 and 15.
		/// </summary>
		public Flowable MatchAlignment5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant5(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 16, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue5))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess5(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember5(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant5(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant5(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName5))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant5(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName5))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 4 version of the three-form match, with deferred labels 14 and 13.
		/// </summary>
		public Flowable MatchAlignment4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant4(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 14, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue4))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess4(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember4(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant4(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant4(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName4))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant4(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName4))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 3 version of the three-form match, with deferred labels 12 and 11.
		/// </summary>
		public Flowable MatchAlignment3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant3(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 12, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue3))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess3(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember3(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant3(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant3(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName3))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant3(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName3))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 2 version of the three-form match, with deferred labels 10 and 9.
		/// </summary>
		public Flowable MatchAlignment2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant2(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 10, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue2))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess2(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember2(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant2(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant2(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName2))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant2(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName2))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 1 version of the three-form match, with deferred labels 8 and 7.
		/// </summary>
		public Flowable MatchAlignment1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant1(exp, cframe, env, globals);
			return matches.interleave((Forzable)new GenericPromise(this, 8, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue1))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess1(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember1(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant1(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant1(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName1))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant1(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName1))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Index 0 version of the three-form match, tried first by TranslateAssignedValue. Its
		/// deferred labels are 6 and 5.
		/// </summary>
		public Flowable MatchAlignment0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			matches = MatchConstant0(exp, cframe, env, globals);
			// Labels 6 and 5 are the lowest promise labels; labels 0 to 4 are used by the flatmap
			// continuations of the structural matchers.
			return matches.interleave((Forzable)new GenericPromise(this, 6, new object[] { exp, cframe, env, globals }));
		}
		
		public Flowable MatchLiteral0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Literals.AlignmentValue0))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchQualified0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMemberAccess0(exp, cframe, env, globals);
		}
		
		public Flowable MatchMemberAccess0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return MatchMember0(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchMember0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchMemberConstant0(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchMemberConstant0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckMemberConstant0(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckMemberConstant0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName0))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchConstant0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Constant)) != null)
				return CheckConstant0(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckConstant0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Literals.AlignmentName0))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Entry for the assignment pattern: Assignment(lhs, value), where lhs must be an
		/// IndexedAccess on a two-operand MemberAccess followed by an Arguments node.
		/// </summary>
		public Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Assignment)) != null)
				return MatchAssignmentParts(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand is matched as the assigned-to indexed access. Each frame that match
		/// yields is passed to continuation label 4, together with the remaining operands.
		/// </summary>
		public Flowable MatchAssignmentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An Assignment with no operands fails here.
			if (exp != Compound.nil)
			{
				Flowable matches = MatchAssignedIndexedAccess(exp.car, cframe, env, globals);
				// The state array holds the remaining operands, env and globals. call() receives
				// each matched frame as arg and casts it back to Frame for BindAssignedValue.
				return matches.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one operand after the target and binds it as Value. Assignment(lhs) and
		/// Assignment(lhs, v, w) both fail, so TranslateProperty then returns Compound.nil.
		/// </summary>
		public Flowable BindAssignedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// addBinding returns the extended frame, and that frame, not the original, is
				// returned as the single match.
				cframe = cframe.addBinding(new Binding(Symbols.Value, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape test as MatchIndexedAccess, but its continuations use labels 3 and 2, so the
		/// frame ends up flowing into BindAssignedValue rather than being returned directly to
		/// TranslateProperty.
		/// </summary>
		public Flowable MatchAssignedIndexedAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IndexedAccess)) != null)
				return MatchAssignedIndexedAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand must be a MemberAccess. The operands after it go to continuation label
		/// 3, which matches the Arguments node.
		/// </summary>
		public Flowable MatchAssignedIndexedAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchAssignedTargetMember(exp.car, cframe, env, globals);
				return matches.flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires at least one operand after the target member, and that operand must be an
		/// Arguments node. IndexedAccess(MemberAccess(g, m)) alone therefore fails.
		/// </summary>
		public Flowable MatchAssignedArgumentsAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchAssignedArguments(exp.car, cframe, env, globals);
				// Everything after the Arguments node, possibly nothing, goes to label 2 and
				// becomes the Rest segment.
				return matches.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Never fails: any remaining list, including the empty one, is accepted.
		/// </summary>
		public Flowable BindAssignedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAssignedRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// When nothing follows Arguments, exp is Compound.nil and Rest is bound to an empty
			// segment.
			cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The node must have the Arguments functor. Its operands, whatever their count, become the
		/// ArgumentList segment.
		/// </summary>
		public Flowable MatchAssignedArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Arguments)) != null)
				return BindAssignedArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindAssignedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Arguments() with no operands still matches and binds ArgumentList to an empty segment.
		/// </summary>
		public Flowable BindAssignedArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ArgumentList, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The assigned-to target must be a MemberAccess node; anything else makes the whole
		/// assignment pattern fail.
		/// </summary>
		public Flowable MatchAssignedTargetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return BindAssignedTargetMember(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two operands, binding the first as Target and the second as Member.
		/// Unlike MatchMemberN, both are kept for later output.
		/// </summary>
		public Flowable BindAssignedTargetMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length counts the operand list. For MemberAccess(g, m) it is 2; one or three
			// operands fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Target, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Member, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the read pattern IndexedAccess(MemberAccess(target, member), Arguments(...),
		/// rest...). Its frame is adjoined directly by TranslateProperty.
		/// </summary>
		public Flowable MatchIndexedAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IndexedAccess)) != null)
				return MatchIndexedAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand must be a two-operand MemberAccess. Each frame it yields continues at
		/// label 1 with the remaining operands.
		/// </summary>
		public Flowable MatchIndexedAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchTargetMember(exp.car, cframe, env, globals);
				// The remaining operands, env and globals are carried in the state array. call()
				// supplies the matched frame as arg.
				return matches.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// At least one operand must follow the target member, and the first of them must be an
		/// Arguments node. The operands after that go to label 0 as Rest.
		/// </summary>
		public Flowable MatchArgumentsAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchArguments(exp.car, cframe, env, globals);
				return matches.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Never fails: binds Rest to whatever follows Arguments, possibly an empty segment.
		/// </summary>
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment keeps the remaining operands as a list, so TranslateProperty can splice
			// them back with crossAppend when rebuilding the expression.
			cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Only the Arguments functor is checked. Its operands are bound whole, without further
		/// matching.
		/// </summary>
		public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Arguments)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The ArgumentList segment is spliced back under Arguments in TranslateProperty and
			// unparsed in TranslateAssignedValue.
			cframe = cframe.addBinding(new Binding(Symbols.ArgumentList, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchAssignedTargetMember, used by the read pattern.
		/// </summary>
		public Flowable MatchTargetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.MemberAccess)) != null)
				return BindTargetMember(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A MemberAccess with exactly two operands binds Target and Member; any other count yields
		/// the empty stream.
		/// </summary>
		public Flowable BindTargetMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Target, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Member, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatch for deferred work. Even labels 6 to 24 run a qualified-form match and chain the
		/// next odd label for the literal form, so each index tries its constant, qualified and
		/// literal forms in that order. Labels 0 to 4 are flatmap continuations that take the
		/// matched frame from arg and the remaining operands from state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null for a label with no case; every label created in this class has a case.
			Flowable result = null;
			switch (label) {
			// Index 9: qualified form now, with the literal form deferred again behind label 23.
			case 24:
				result = MatchQualified9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 23, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			// Index 9 literal form, the last alternative for that index; it creates no further
			// promise.
			case 23:
				result = MatchLiteral9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 22:
				result = MatchQualified8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 21, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 21:
				result = MatchLiteral8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 20:
				result = MatchQualified7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 19:
				result = MatchLiteral7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 18:
				result = MatchQualified6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 17:
				result = MatchLiteral6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 16:
				result = MatchQualified5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 15, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 15:
				result = MatchLiteral5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 14:
				result = MatchQualified4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 13, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 13:
				result = MatchLiteral4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 12:
				result = MatchQualified3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 11, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 11:
				result = MatchLiteral3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 10:
				result = MatchQualified2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 9:
				result = MatchLiteral2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 8:
				result = MatchQualified1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 7, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 7:
				result = MatchLiteral1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 6:
				result = MatchQualified0((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
					.interleave((Forzable)new GenericPromise(this, 5, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 5:
				result = MatchLiteral0((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			// Last step of the assignment pattern: arg holds Target, Member, ArgumentList and
			// Rest, and this step adds Value.
			case 4:
				result = BindAssignedValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Continues the assignment target after its MemberAccess has bound Target and Member.
			case 3:
				result = MatchAssignedArgumentsAndRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Binds Rest for the assignment target, which completes the left-hand side before
			// label 4 runs.
			case 2:
				result = BindAssignedRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Continues the read pattern after Target and Member are bound.
			case 1:
				result = MatchArgumentsAndRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Final step of the read pattern: the frame returned here is what TranslateProperty
			// adjoins.
			case 0:
				result = BindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			
			// Either a single frame, a stream of frames, or KStream.theEmptyStream, following the
			// matcher contract used by interleave and flatmap.
			return result;
		}
	}
}
