/*
 * Rewrites matched syntax trees through four pattern rules chosen by closureid. Each rule has a
 * match phase, which turns an argument list into a stream of binding frames, and a build phase,
 * which turns one frame adjoined to the closure's environment into output. apply runs the selected
 * matcher: with CallXOperator as exp it flatmaps every frame through call, and otherwise it builds
 * from the first frame only. Matching is continuation-passing. When a step may yield several
 * frames or must try later split points, it packs its locals into an object array and hands this
 * instance and a numeric label to GenericInternalFunction or GenericPromise, and call later
 * resumes on that label. The nested PropertyMarkerMatcher and SubDeclMatcher are handed to the
 * library's schema matcher, and labels that build output write the adjoined environment into the
 * static InternalFunction.addjoinresult before using it.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq {
	/// <summary>
	/// A closure whose rule is fixed at construction by closureid; it matches and builds against
	/// the environment passed to the base constructor. A matcher that finds one solution returns
	/// its frame directly as the stream result. A matcher that fails returns
	/// KStream.theEmptyStream, and callers test for that by reference.
	/// </summary>
	[System.Serializable()]
	public class DefaultStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Selects the rule used by apply: 3 matches a dead property, 2 a declaration, 1 a property
		/// marker with a TRUE flag, and 0 a sub-declaration with a FALSE flag.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored, and getcopy passes null for it.
		/// </summary>
		public DefaultStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Entry matcher for rule 3. The argument list must read: modifiers, any run of
		/// AttributeList forms, header, imps, then a tail containing a Sequence form. For example,
		/// (m A h i s1 SEQ s2) binds Modifiers m, Attributes [A], Header h, Imps i, SlotOne [s1]
		/// and SlotTwo (s2), plus the bindings from inside SEQ. An empty list fails at once, so
		/// apply falls into its no-match handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeadPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Matching starts from the empty frame rather than from env, so the frames hold only
			// bindings made by this rule.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The same list is passed as both the cursor and the start of the Attributes segment,
			// so that segment starts out empty.
			return MatchAttributeSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes a greedy run of AttributeList forms and binds Attributes to a segment from iseg
		/// up to the first element that is not one. The remainder then goes to MatchHeaderAndImps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// cframebk lacks the Attributes binding and collects the bindings made by matched
			// attribute lists. This lets the XSymbol bound by the first list constrain later ones,
			// while cframe, which holds Attributes, is the frame handed on.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframebk = cframe;
			// The segment's end is moved in place by setEnd as lists are consumed. Because cframe
			// holds this same object, the Attributes value it carries grows with it.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// An element that fails to match is not retried. The run stops there, and no
				// shorter Attributes segment is tried.
				if ((ret = MatchAttributeElement(exp.car, cframebk, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					// With one solution the loop continues in place, using the new frame for the
					// next element's check.
					if (ret.isSingletonStream()) {
						cframebk = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ret.getHead()));
					}
					else {
						// With several solutions, each frame re-enters this method through label 6
						// with exp already advanced. Each one therefore gets a fresh SegmentAtom
						// from iseg to the current position and uses its own frame as the base.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ret;
						int cid = 6;
						object[] __st = {
								exp, 
								iseg, 
								env, 
								globals};
						return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
					}
				}
				else {
					// The first non-attribute element ends the run, and header and imps must
					// follow from here.
					return MatchHeaderAndImps(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			// Reached only when the list runs out inside the attribute run. MatchHeaderAndImps
			// then fails on the empty list.
			return MatchHeaderAndImps(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each element of the attribute run must be an AttributeList form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchAttributeList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the next two items to Header and Imps and then searches the rest for the Sequence
		/// form. For example, (h i s1 SEQ) binds Header h and Imps i and passes (s1 SEQ) on. With
		/// fewer than two items left, the rule fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderAndImps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Header, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSlotOneSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the remaining list, with SlotOne covering the items before a
		/// position where a Sequence form matches. For (s1 SEQ s2), the first position fails, so
		/// the end moves past s1. At (SEQ s2) it matches, giving SlotOne [s1] and SlotTwo (s2). The
		/// promise then resumes from (s2) to look for later Sequence forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotOneSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This is the frame before SlotOne is bound. Later splits restart from it, so each
			// split gets its own SlotOne segment and the one already captured in returned frames
			// is not moved further.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame atom_Nil = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom save_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(save_seg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((ret = MatchSequenceRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ret;
					int cid = 5;
					object[] __st = {
							exp, 
							iseg, 
							atom_Nil, 
							env, 
							globals};
					// Combines this split's solutions with those of later splits, which the
					// promise computes by re-entering call with label 5 one element further on.
					return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, cid, __st));
				}
				exp = exp.cdr;
				save_seg.setEnd(exp);
			}
			// At the end of the list MatchSequenceRest sees nil and returns the empty stream, so a
			// tail with no matching Sequence form yields no solution.
			return MatchSequenceRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a Sequence form at the head of exp. For each resulting frame, label 4 then binds
		/// SlotTwo to everything after that form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = MatchSequence(exp.car, cframe, env, globals);
				int cid = 4;
				object[] __st = {
						exp.cdr, 
						env, 
						globals};
				return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The iseg argument to BindSlotTwo is the same list, and the segment it builds ignores it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotTwoStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSlotTwo(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SlotTwo is the entire remaining list as a segment ending at nil, possibly empty. The
		/// assignment yields the new frame, which is the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotTwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is a form headed by Sequence; otherwise
		/// the result's cdr holds the form's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Sequence)) != null) {
				return MatchSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A Sequence form must hold an UpgradeTodo form first and then, through label 3, exactly
		/// one Remark form. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = MatchUpgradeTodo(exp.car, cframe, env, globals);
				int cid = 3;
				object[] __st = {
						exp.cdr, 
						env, 
						globals};
				return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one item, so anything after the Remark form rejects
		/// the whole Sequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRemark(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchRemark(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a form headed by Remark.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemark(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Remark)) != null) {
				return BindRemarkDeclaration(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Remark form must have exactly one argument. It is bound as Declaration, which
		/// BuildDeadPropertyResult puts into a new Remark.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemarkDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Declaration, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)))));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a form headed by UpgradeTodo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.UpgradeTodo)) != null) {
				return MatchUpgradeTodoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three arguments, with the first equal by equalp to
		/// Literals.ExtendedCode. The second becomes Classification and the third Name. Two or four
		/// arguments, or any other first argument, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.Length() 
						== 3)) {
				if ((exp.car.equalp(Literals.ExtendedCode) == false)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Classification, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					return cframe;
				}
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a form headed by AttributeList, passing its arguments on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.AttributeList)) != null) {
				return MatchAttributeListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first attribute list binds XSymbol to its whole argument list. Any later list
		/// checked in the same frame must then have exactly the same arguments in the same order,
		/// or the attribute run stops there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((cframe.getValue(Symbols.XSymbol) != null)) {
				return MatchBoundXSegment(exp, cframe, env, globals);
			}
			else {
				return MatchXSegment(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds XSymbol to a segment that grows by one element per iteration. MatchEndAfterX only
		/// succeeds on nil, so the single result binds the whole list. For (a b): at (a b) and at
		/// (b) the check fails and the end advances; at nil the loop exits and the frame holds
		/// XSymbol [a b]. An empty list yields an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This frame lacks XSymbol, and label 2 resumes from it so that a resumed search
			// builds a new segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame atom_Nil = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom save_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(save_seg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((ret = MatchEndAfterX(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ret;
					int cid = 2;
					object[] __st = {
							exp, 
							iseg, 
							atom_Nil, 
							env, 
							globals};
					return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, cid, __st));
				}
				exp = exp.cdr;
				save_seg.setEnd(exp);
			}
			return MatchEndAfterX(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp item by item against the segment already bound to XSymbol, using equalp.
		/// For a bound [a b], the list (a b) succeeds, (a) fails because it runs out, (a c) fails
		/// on mismatch, and (a b c) fails in MatchEndAfterBoundX because items remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seg = cframe.getBinding(Symbols.XSymbol).firstValue();
			if ((seg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _seg = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(seg));
				end = _seg.getEnd();
				start = _seg.getStart();
			}
			else {
				// The matchers here bind XSymbol only to a SegmentAtom, so any other value is
				// reported as an invalid binding.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// start and end are compared by reference, so the walk stops exactly at the cons cell
			// where the bound segment ended.
			while ((end != start)) {
				if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					if ((exp.car.equalp(start.car) == false)) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return MatchEndAfterBoundX(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the bound segment consumed the whole list, returning the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundX(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only at the end of the list, which forces XSymbol to cover every remaining
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterX(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds rule 3's output in three ordered steps, with each side effect forced before the
		/// next. First it defines PropPartType from GetPropertyPrefix. Then it calls RemoveLog.
		/// Then it returns a new Sequence. The result holds a LogAndGetEwi call, a Remark of the
		/// Declaration, and a VbProperty rebuilt from the matched parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDeadPropertyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.PropPartType, GetPropertyPrefix(env, globals)))).forceAllSolutions();
			// Passes RemoveLog the list (ExtendedCode Classification Name), which has the same
			// shape as the matched UpgradeTodo arguments, and forces every solution so the call
			// takes effect before the result is built.
			env.lookupVariable(Symbols.RemoveLog).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Literals.ExtendedCode)).crossCons(env.lookupVariable(Symbols.Classification).crossCons(env.lookupVariable(Symbols.Name).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
			// crossCons adds one value while crossAppend splices a segment. The VbProperty list is
			// therefore Modifiers, the Attributes items, Header, Imps, the SlotOne items, a
			// NopMarker call standing where the Sequence form was, and the SlotTwo items.
			// LogDeadCode is the first list element passed to LogAndGetEwi, not a call, and the
			// name passed with it is PropPartType prefixed to Name.
			return env.lookupVariable(Symbols.Sequence).apply(env.lookupVariable(Symbols.LogAndGetEwi).apply(env.lookupVariable(Symbols.LogDeadCode).crossCons(env.lookupVariable(Symbols.Classification).crossCons(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.PropPartType).crossCons(env.lookupVariable(Symbols.Name).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Remark).apply(env.lookupVariable(Symbols.Declaration).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.VbProperty).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Attributes).crossAppend(env.lookupVariable(Symbols.Header).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.SlotOne).crossAppend(env.lookupVariable(Symbols.NopMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.SlotTwo).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Chooses a prefix from the number of SlotTwo items reported by SegmentLength. It tests
		/// two first, then one, then zero: 2 gives GetPrefix, 1 gives SetPrefix, 0 gives LetPrefix,
		/// and any other count gives EmptyString. For example, a SlotTwo of (v) has length 1 and
		/// yields SetPrefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetPropertyPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _ans = env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.SlotTwo).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each test starts from the empty frame because only success or failure matters here,
			// not bindings.
			if (((x = MatchTwo(_ans, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) 
						== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if (((x = MatchOne(_ans, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) 
							== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					if (((x = MatchZero(_ans, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) 
								== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						return Literals.EmptyString;
					}
					return Literals.LetPrefix;
				}
				return Literals.SetPrefix;
			}
			return Literals.GetPrefix;
		}
		
		/// <summary>
		/// Succeeds with cframe only when expr equals Literals.ZeroAtom by equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((expr.equalp(Literals.ZeroAtom) 
						== false)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when expr equals Literals.OneAtom by equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((expr.equalp(Literals.OneAtom) 
						== false)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when expr equals Literals.TwoAtom by equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((expr.equalp(Literals.TwoAtom) 
						== false)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry matcher for rule 2. It requires exactly three arguments, bound in order to
		/// MethodName, IsProperty and Declaration, and accepts any value for each. Any other count
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() 
						== 3)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsProperty, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Declaration, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 2 discards the method name and flag and yields only the Declaration argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDeclarationResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.Declaration);
		}
		
		/// <summary>
		/// Entry matcher for rule 1. It binds Name to the first argument, requires the second to
		/// equal Globals.TRUE, and requires exactly one further argument. That argument is then
		/// matched as a PropertyMarker form by the nested matcher. A FALSE flag here fails, which
		/// leaves that shape to rule 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The schema matcher applies PropertyMarkerMatcher to the third argument starting
				// from cframe, so Name is already bound when MatchName reads it. The follow-up
				// function is given Symbols.Schema, which BuildPropertyMarkerResult later reads.
				return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply((new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefaultStream.PropertyMarkerMatcher(env), null)), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Schema, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefaultStream.PropertyMarkerMatcher(env), null), exp.car, env));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Wraps the Schema value and a fresh AmpNop call as the arguments of an ExponentSymbol
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPropertyMarkerResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ExponentSymbol).apply(env.lookupVariable(Symbols.Schema).crossCons(env.lookupVariable(Symbols.AmpNop).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 0, the same as the TRUE-flag rule except that the second argument
		/// must equal Globals.FALSE and the inner form must be a SubDeclMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply((new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefaultStream.SubDeclMatcher(env), null)), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Schema, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DefaultStream.SubDeclMatcher(env), null), exp.car, env));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the same ExponentSymbol call over Schema and AmpNop as the property-marker rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubDeclResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ExponentSymbol).apply(env.lookupVariable(Symbols.Schema).crossCons(env.lookupVariable(Symbols.AmpNop).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}

		/// <summary>
		/// Resumes a suspended matching step by label. The label values must stay in step with the
		/// cid numbers packed where each continuation is created, and each state array is read in
		/// the same order it was filled. Labels 6, 4 and 3 take arg as the new frame, labels 5 and
		/// 2 ignore arg and resume a split search one element later, and labels 7, 1 and 0 build
		/// output from arg's head frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label) {
				case 7:
						// The adjoined environment is written to a static field shared by every
						// InternalFunction user and then passed on at once.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
						ret = (BuildDeadPropertyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
						break;
				case 6:
						ret = (MatchAttributeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))));
						break;
				case 5:
						// Resumes at state[0].cdr from the frame saved without SlotOne, so the
						// next split gets a new SlotOne segment.
						ret = (MatchSlotOneSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))));
						break;
				case 4:
						// arg is the frame produced by matching the Sequence form, and state[0] is
						// the list after that form.
						ret = (MatchSlotTwoStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))));
						break;
				case 3:
						ret = (MatchSingleRemark(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))));
						break;
				case 2:
						ret = (MatchXSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))));
						break;
				case 1:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
						ret = (BuildPropertyMarkerResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
						break;
				case 0:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
						ret = (BuildSubDeclResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
						break;
			}
			return ret;
		}
		
		/// <summary>
		/// Runs the matcher for closureid. If it fails and exp is CallXOperator, the empty stream
		/// is returned. If it fails and exp is a SymbolAtom, exp comes back unchanged, and any
		/// other exp raises OutOfTheLanguageException. On success with CallXOperator, every frame
		/// is built through call; in any other case only the head frame is built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = null;
			switch (closureid) {
				case 3:
						if (((frameStream = (MatchDeadPropertyArgs(args, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							// A reference comparison: only this exact symbol asks for all
							// solutions.
							if ((exp != Symbols.CallXOperator)) {
								ret = (BuildDeadPropertyResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()))), globals));
							}
							else {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = frameStream;
								int cid = 7;
								object[] __st = {
									globals};
								ret = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
							}
						}
						break;
				case 2:
						if (((frameStream = (MatchDeclarationArgs(args, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							// Rule 2 always builds from the head frame, whatever exp is.
							ret = (BuildDeclarationResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()))), globals));
						}
						break;
				case 1:
						if (((frameStream = (MatchPropertyMarkerArgs(args, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							if ((exp != Symbols.CallXOperator)) {
								ret = (BuildPropertyMarkerResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()))), globals));
							}
							else {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = frameStream;
								int cid = 1;
								object[] __st = {
									globals};
								ret = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
							}
						}
						break;
				case 0:
						if (((frameStream = (MatchSubDeclArgs(args, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							if ((exp != Symbols.CallXOperator)) {
								ret = (BuildSubDeclResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead()))), globals));
							}
							else {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = frameStream;
								int cid = 0;
								object[] __st = {
									globals};
								ret = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, cid, __st));
							}
						}
						break;
			}
			// The no-match handling runs after the switch for every rule, so rules 3, 1 and 0
			// leave ret unset exactly when frameStream is empty.
			if ((frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == Symbols.CallXOperator)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						return exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Copies the closure onto a new environment, keeping closureid. The new instance carries
		/// no globals, which its constructor does not keep anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq.DefaultStream(this.closureid, env, null);
		}
		
		/// <summary>
		/// Schema-matcher callback for rule 1. It accepts a PropertyMarker form and splits its
		/// arguments around each item equal to the bound Name, with SlotOne holding the items
		/// before it and SlotTwo those after.
		/// </summary>
		[System.Serializable()]
		public class PropertyMarkerMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			
			/// <summary>
			/// The methods below take their own env parameter, which shadows this field.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public PropertyMarkerMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				env = e;
			}
			
			/// <summary>
			/// Accepts only a form headed by PropertyMarker and searches its arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PropertyMarker)) != null) {
					return MatchPropertyMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return MatchSlotOneSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Tries every position holding the bound Name. With Name n and arguments (a n b n),
			/// the first solution binds SlotOne [a] and SlotTwo (b n). The promise then resumes
			/// from (b n), and that pass yields SlotOne [a n b] and SlotTwo (). With no occurrence
			/// of Name, the loop ends and MatchName fails on nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotOneSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// This frame lacks SlotOne, and resumption through label 0 restarts from it with a
				// new segment.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframebk = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
				while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					if ((ret = MatchName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ret;
						int cid = 0;
						object[] __st = {
								exp, 
								iseg, 
								cframebk, 
								env, 
								globals};
						return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, cid, __st));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchName(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Relies on Name already being bound in the frame it receives. It succeeds only when
			/// the current item equals that value by equalp, and then binds SlotTwo to everything
			/// after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
							&& cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car))) {
					exp = exp.cdr;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return BindSlotTwo(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// SlotTwo is the rest of the list after the matched name, as a segment ending at nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotTwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
			}
			
			/// <summary>
			/// Label 0 continues the split search one element after the position that last matched.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
				
				switch (label) {
					case 0:
							ret = (MatchSlotOneSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))));
							break;
				}
				return ret;
			}
			
			/// <summary>
			/// The entry point the schema matcher calls for each candidate expression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return MatchPropertyMarker(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Schema-matcher callback for rule 0. It works like PropertyMarkerMatcher but accepts only
		/// a form headed by SubDeclMarker.
		/// </summary>
		[System.Serializable()]
		public class SubDeclMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public SubDeclMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				env = e;
			}
			
			/// <summary>
			/// Accepts only a form headed by SubDeclMarker and searches its arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.SubDeclMarker)) != null) {
					return MatchSubDeclArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return MatchSlotOneSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Binds SlotOne before each item equal to the bound Name, and uses label 0 to resume
			/// after each match so that later occurrences also give solutions.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotOneSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframebk = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
				while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					if ((ret = MatchName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ret;
						int cid = 0;
						object[] __st = {
								exp, 
								iseg, 
								cframebk, 
								env, 
								globals};
						return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, cid, __st));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchName(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Requires the current item to equal the Name bound by MatchSubDeclArgs, then binds
			/// SlotTwo to the items after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
							&& cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car))) {
					exp = exp.cdr;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return BindSlotTwo(exp, exp, cframe, env, globals);
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SlotTwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
			}
			
			/// <summary>
			/// Label 0 continues the split search one element later, from the frame saved without
			/// SlotOne.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
				
				switch (label) {
					case 0:
							ret = (MatchSlotOneSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))));
							break;
				}
				return ret;
			}
			
			/// <summary>
			/// The entry point the schema matcher calls for each candidate expression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return MatchSubDecl(exp, cframe, env, globals);
			}
		}
	}
}
