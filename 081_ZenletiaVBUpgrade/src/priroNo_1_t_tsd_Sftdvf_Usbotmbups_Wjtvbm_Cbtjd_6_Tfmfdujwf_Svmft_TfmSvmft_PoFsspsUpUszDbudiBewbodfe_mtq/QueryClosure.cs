/*
 * Rewrites list expressions by pattern matching: a closureid from 0 to 3 picks one of four rules,
 * and apply tries that rule's matcher on the argument list. Each matcher starts from the empty
 * PairFrame, binds pattern variables named by OnErrorSymbols and returns the frame, or
 * KStream.theEmptyStream when the pattern fails. A builder then looks those variables up in the
 * closure environment adjoined with the frame and applies functions bound to other OnErrorSymbols
 * names to produce the result. When apply receives CallXOperator, every match is handled through
 * flatmap with a GenericInternalFunction continuation, which the runtime routes back into call by
 * label.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	/// <summary>
	/// Closure whose rule is chosen by closureid; apply uses the inherited env field, and getcopy
	/// rebinds the same rule to another environment.
	/// </summary>
	[Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Matcher for rule 3: needs at least one argument, binds the first to MStat and the rest
		/// to ExtraParams; for example (s a b) gives MStat = s and ExtraParams = the span a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadStream (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// An empty argument list cannot supply MStat, so the rule fails with the empty stream.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.MStat,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed twice as both the start and the current position of the remainder;
			// only exp is used to build the segment.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ExtraParams to a SegmentAtom running from exp to the end of the list (a nil end),
		/// so it captures every argument still left, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		
		
		/// <summary>
		/// Builder for rule 3: applies GetResumeNextCall to the ExtraParams segment joined by
		/// crossAppend with the result of GenerateLinqDelegate applied to the one-element list
		/// (MStat). For MStat = s and ExtraParams = a b, the call gets a, b, then the delegate
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossJoinTail (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GetResumeNextCall).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateLinqDelegate).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.MStat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Matcher for rule 1: the first argument must be a SegmentAtom whose items are split into
		/// ElseIfsList and StElse, and each frame from that split is then extended with ExtraParams
		/// bound to the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstStream (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The split starts from an empty frame; if the first argument is not a SegmentAtom
				// this returns the empty stream and there is nothing to flatmap.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditions = ExpandSegmentAtom(exp.car, cframe, env, globals);
				// Label 3 sends each frame from the split to BindSegmentFrame together with the
				// arguments after the first, with env and globals carried in the state array in
				// that order.
				return conditions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));

			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation target for label 3: receives one frame from the segment split and adds the
		/// ExtraParams binding to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same binding as BindSegmentRest: ExtraParams becomes the span from exp to the end of the
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		
		
		/// <summary>
		/// Only a SegmentAtom can be split; any other first argument makes rule 1 fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAtom (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return ExpandSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the split with the segment start as both the span start and the current position,
		/// so ElseIfsList begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentsInOrder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy split: walks the items from exp and keeps the longest leading run that ExpandItem
		/// accepts as ElseIfsList; the rest, from the first rejected item, becomes StElse. For
		/// items (EPair c1 b1), (EPair c2 b2), x, y, ElseIfsList covers the first two and StElse
		/// covers x y. There is no backtracking to shorter runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsInOrder (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluated_head = null;
			// Items are matched against bigframe, the frame before ElseIfsList is added, so a
			// resumed call through label 2 can add the ElseIfsList binding once to whatever frame
			// it receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bigframe = cframe;
			// newseg initially spans from iseg to exp; when the two are equal the span is empty,
			// which is what ElseIfsList holds if no item matches.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds the newseg object itself, so later setEnd calls also change what
			// ElseIfsList is bound to.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ElseIfsList,newseg));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A rejected item ends the run: the remainder starting at that item is bound to
				// StElse on the frame that carries ElseIfsList.
				if ((evaluated_head = this.ExpandItem(exp.car, bigframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return BindEmptyRemainder(exp, cframe, env, globals);
				}
				else {
					exp = exp.cdr;
// With exactly one result the loop continues in place, using that frame for the next item.
if (evaluated_head.isSingletonStream()) {
						bigframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evaluated_head.getHead());
					}
					else {
						// With several results, each frame resumes this method through label 2
						// from the item after the one just matched; the resumed call builds a
						// fresh span from iseg to that position.
						return evaluated_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
				// Moves the end of ElseIfsList past the item just accepted, after exp has
				// advanced.
				newseg.setEnd(exp);
			}
			// The whole segment matched, so StElse is bound to the span from nil, which is empty.
			return BindEmptyRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Per-item test used by the segment split; it delegates entirely to CheckFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctorTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes exp as both start and current position; only exp decides the StElse span.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyRemainder (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEmptyMarker(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds StElse to the span from exp to the end of the list, the items left after the
		/// greedy run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyMarker (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.StElse,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		
		/// <summary>
		/// Accepts an item when wfeFunctorCheckExpression with EPair returns non-null and the
		/// returned compound's tail has exactly two elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is overwritten with the checker's result, so the Length test below runs on that
			// result's cdr and not on the original item.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.EPair)) != null) {
				return CheckPairLength(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Length test only: an item such as (EPair c b) has the tail (c b) of length 2 and passes,
		/// while (EPair c) fails; no variables are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairLength (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2) {
				exp = exp.cdr;
exp = exp.cdr;
				// The frame is returned unchanged, so an accepted item only advances the split.
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 1: applies Segment to the MapSegment result over ElseIfsList using a
		/// rule-2 closure, followed by a tail chosen from StElse. If IsEmptySegment on StElse
		/// yields FALSE as its head, the tail is SeqKeyword applied to the result of
		/// GenerateResumeNextStat on StElse followed by ExtraParams; otherwise it is Segment
		/// applied to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The rule-2 closure is built over this adjoined environment, so when its own builder
			// looks up ExtraParams, which rule 2 never binds, the lookup can reach the binding
			// made by rule 1.
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.QueryClosure(2, env, globals)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ElseIfsList).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.StElse).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.StElse).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Matcher for rule 2: requires exactly one argument; () and (x y) fail while (x) passes x
		/// on to ProcessSingleFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test is true only when exp is non-empty and its cdr is nil, meaning one
			// element.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return ProcessSingleFunctor(exp.car, cframe, env, globals);

			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The single argument must pass the EPair check; its tail is then split into Condition and
		/// Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.EPair)) != null) {
				return BindTwoPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs a tail of exactly two elements: for (c b), Condition is bound to c and Body to b;
		/// any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPairs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Condition,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Body,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 2: rebuilds the pair by applying EPair to Condition and to SeqKeyword
		/// applied to the result of GenerateResumeNextStat on Body followed by the ExtraParams
		/// segment. For Condition = c, Body = b and ExtraParams = a1 a2, the inner call gets b, a1,
		/// a2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsPipeline (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.EPair).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Condition).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Body).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Matcher for rule 0: same shape as ProcessHeadStream but binds the first argument to
		/// Stat; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stat,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindArgumentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ExtraParams again covers every argument after the first, from exp to the end of the
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Builder for rule 0: applies GenerateResumeNextStat to Stat followed by the ExtraParams
		/// segment; for (s a b) the call gets s, a, b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemainderJoin (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stat).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects made in this class;
		/// label and state order must match where they were created. Labels 0, 1, 4 and 5 finish
		/// rules 0, 2, 1 and 3; labels 2 and 3 resume rule 1's matching.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			 switch (label) {

case 5:
// Adjoins the head frame of arg to the closure's own env and keeps the result in the static
// InternalFunction.addjoinresult, which is shared state outside this instance, before building.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				v = CrossJoinTail
				(
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
				);
				break;

case 4:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				v = BuildJoinQuery
				(
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
				);
				break;

case 3:
				// Label 3 receives arg as a frame itself, not a stream whose head is one; state
				// holds the remaining arguments, env and globals.
				v = BindSegmentFrame
				(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),
				((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),
				((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),
				((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])
				);
				break;

case 2:
				// Label 2 resumes the greedy split: state holds the next position, the span start,
				// env and globals, and arg is the frame to keep matching on.
				v = ExpandSegmentsInOrder
				(
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),
				((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]),
				((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),
				((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),
				((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
				);
				break;

case 1:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				v = BuildConsPipeline
				(
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
				);
				break;

case 0:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
				v = ApplyRemainderJoin
				(
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
				);
				break;
}
			return v;
		}
		/// <summary>
		/// Selects which rule apply and the other methods run; values 0 to 3 are handled, and any
		/// other value leaves both results null so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class; the globals argument is not stored.
		/// </summary>
		public QueryClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for closureid over args. When exp is not CallXOperator, only the first
		/// match's frame (getHead) feeds the builder; when it is, each match is built through a
		/// flatmap continuation and that stream is returned directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluated_head = null;
			 switch (closureid) {
case 2:
				// Rule 2 resumes through label 1, which finishes with BuildConsPipeline.
				if ((evaluated_head = this.ProcessSingleArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
						eval_result = BuildConsPipeline(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evaluated_head.getHead())), globals);
					}
					else {
						return evaluated_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
				break;

case 3:
				// Rule 3 resumes through label 5, which finishes with CrossJoinTail.
				if ((evaluated_head = this.ProcessHeadStream(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
						eval_result = CrossJoinTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evaluated_head.getHead())), globals);
					}
					else {
						return evaluated_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
					}
				}
				break;

case 1:
				// Rule 1 resumes through label 4, which finishes with BuildJoinQuery.
				if ((evaluated_head = this.ExpandFirstStream(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
						eval_result = BuildJoinQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evaluated_head.getHead())), globals);
					}
					else {
						return evaluated_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
					}
				}
				break;

case 0:
				// Rule 0 resumes through label 0, which finishes with ApplyRemainderJoin.
				if ((evaluated_head = this.BindFirstArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
						eval_result = ApplyRemainderJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evaluated_head.getHead())), globals);
					}
					else {
						return evaluated_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
				break;
}
			// No match: a CallXOperator call yields the empty stream, a symbol exp is returned as
			// it stands, and any other exp raises OutOfTheLanguageException.
			if (evaluated_head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
					eval_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					eval_result = exp;
				}
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return eval_result;
		}
		/// <summary>
		/// The copy keeps closureid but binds to the given environment and passes null for globals,
		/// which the constructor ignores anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
