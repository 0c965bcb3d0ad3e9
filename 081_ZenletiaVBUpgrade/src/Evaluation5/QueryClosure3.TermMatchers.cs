/*
 * Matches and rewrites lists of form members held in environment variables. RunQuery takes the
 * list in Objects and splits it around exactly one MenuObjectDeclaration element, binding
 * FormMembers1, TheMenuItem and FormMembers2; ApplyRules2 then rebuilds FormMembers and ObjExports
 * from those bindings. EvaluateQuery matches one element shaped as a RubyObjectAmpersand compound
 * that holds a VbPropKeyword term for TopPropertyName, and rebuilds it with that position added to
 * TopShift. Each matcher takes the frame built so far and returns either a frame or
 * KStream.theEmptyStream, and callers test for failure by reference against that empty stream.
 * Segment variables are SegmentAtom objects whose end is moved with setEnd as a scan advances, so
 * a bound segment covers the elements consumed so far.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	[Serializable]
	public partial class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the current value of the Other variable from env; globals is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupInput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(MigrationSymbols.Other);
		}

		/// <summary>
		/// Matches the head of Objects against the split pattern, starting from an empty frame.
		/// Only the first solution frame is adjoined to env, so ApplyRules2 runs where
		/// FormMembers1, TheMenuItem and FormMembers2 can be looked up. If the match fails,
		/// ApplyRules2 does not run and Compound.nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _localVar = env.lookupVariable(MigrationSymbols.Objects).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) (_localVar1 = MatchSegmentAtom(_localVar,_localVar2,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar1.getHead()));
				return ApplyRules2(env,globals);
			}
			else
			{
				
				_localVar1 = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
				return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}

		/// <summary>
		/// Needs the bindings adjoined by RunQuery. The four steps run in order, and each of the
		/// first three forces its result with forceAllSolutions before the next statement looks up
		/// what it wrote.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.FormMembers, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.FormMembers1).crossAppend(env.lookupVariable(MigrationSymbols.FormMembers2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TopShift, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.IntegerAtom350)).forceAllSolutions();
			// Maps a new QueryClosure3 built with index 13 and the current env over FormMembers
			// through MapSegment. setVariable then overwrites the value, so FormMembers must
			// already be defined by the first step.
			env.setVariable(MigrationSymbols.FormMembers, env.lookupVariable(MigrationSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Evaluation5.QueryClosure3(13,env,globals).crossCons(env.lookupVariable(MigrationSymbols.FormMembers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The returned value is ObjExports: TheMenuItem consed in front of the updated
			// FormMembers and passed to Segment. Unlike the earlier steps, this result is not
			// forced here.
			return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.TheMenuItem).crossCons(env.lookupVariable(MigrationSymbols.FormMembers).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Accepts only a one-element list: the condition holds when exp is not nil and exp.cdr is
		/// nil. For example, (x) yields a fresh frame with Element bound to x, while () or (x y)
		/// yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				_localVar = _localVar.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Element, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _localVar;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Delegates to EvaluateQuery, which reads Element from env, so the caller's env must
		/// already bind it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return EvaluateQuery(env,globals);
		}

		/// <summary>
		/// Matches the head of Element against RubyObjectAmpersand with a VbPropKeyword term among
		/// its arguments. Only the first solution frame is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _localVar = env.lookupVariable(MigrationSymbols.Element).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) (_localVar1 = MatchFunctor(_localVar,_localVar2,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar1.getHead()));
				// Rebuilds the compound with the same shape: ControlProps1, then a new
				// VbPropKeyword term of TopPropertyName, Plus(ControlTopPosition, TopShift) and
				// Flag, then ControlProps2. For example, a position of 100 with TopShift bound to
				// 20 becomes 120.
				return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.ControlProps1).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.TopPropertyName).crossCons(env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.ControlTopPosition).crossCons(env.lookupVariable(MigrationSymbols.TopShift).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlProps2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				
				_localVar1 = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar1.getHead()));
				// When the pattern does not match, the element is returned as it stands.
				return env.lookupVariable(MigrationSymbols.Element);
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a compound headed by
		/// RubyObjectAmpersand. Otherwise its result is cast to Compound and only the arguments
		/// (cdr) are matched further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.RubyObjectAmpersand)) != null)
			{
				return MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)  ((object) exp)).cdr,cframe,env,globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Starts the ControlProps1 search with an empty segment: the scan position and the segment
		/// start are both the full argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return MatchSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches the shortest ControlProps1 first. The segment grows one element at a time until
		/// the next element matches as a VbPropKeyword term, and the longer alternatives are left
		/// to a lazy promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar1 = null;
			// _localVar keeps the caller's frame without ControlProps1, so the deferred retry
			// starts from the caller's bindings rather than from the extended frame.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _localVar2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) _localVar2));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// At the first position where ConjoinPatterns succeeds, its solutions are
				// interleaved with promise 53, which resumes from exp. For example, in (p q T r),
				// where only T matches, the first solution has ControlProps1 = (p q).
				if (!((object) (_localVar1 = ConjoinPatterns(exp,cframe,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return _localVar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,53,new object[]{exp,iseg,_localVar,env,globals}));
				exp = exp.cdr;
				// Moves the end of the SegmentAtom already bound in cframe, so ControlProps1
				// covers every skipped element.
				_localVar2.setEnd(exp);
			}
			// Reached only with exp nil. ConjoinPatterns returns the empty stream for nil, so a
			// list with no matching term fails.
			return ConjoinPatterns(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the first element with MatchTerm and flatmaps each resulting frame through
		/// internal function 52, which receives exp.cdr, the elements after the matched term. An
		/// empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return MatchTerm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,52,new object[]{exp.cdr,env,globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds ControlProps2 to all elements from exp to the end of the list, which includes an
		/// empty list when exp is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The SegmentAtom ends at Compound.nil, so the segment is fixed to the whole
			// remainder. This step returns the new frame and has no failure case.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts only a compound headed by VbPropKeyword; wfeFunctorCheckExpression returns null
		/// otherwise. Its arguments then go to MatchPairBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.VbPropKeyword)) != null)
			{
				return MatchPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)  ((object) exp)).cdr,cframe,env,globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Requires exactly three arguments. For example, (TopPropertyName 100 f) binds
			// ControlTopPosition to 100 and Flag to f, while two or four arguments fail.
			if ((exp.Length() == 3))
			{
				// The first argument must be equalp to TopPropertyName, a comparison by value
				// rather than by reference.
				if ((!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.TopPropertyName)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlTopPosition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The final cdr step leaves exp at the end. The extended frame itself is the
				// single solution.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom value is accepted, and its segmentValue list is scanned. Any other
		/// value, including a plain list, fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)  ((object) exp))).segmentValue(),cframe,env,globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return MatchSegmentList(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Scans for FormMembers1: the leading elements that are not MenuObjectDeclaration. For
		/// example, in (a b M c), with M of that type, the scan stops at M with FormMembers1 = (a
		/// b) and hands (M c) to MatchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar1 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _localVar2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// The binding goes into cframe, which is the frame passed on, while per-element checks
			// use _localVar1, the frame from before the binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FormMembers1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) _localVar2));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchHeadTerm fails exactly on a MenuObjectDeclaration element, so failure here
				// marks the end of the segment rather than a failed match.
				if (!((object) (_localVar = MatchHeadTerm(exp.car,_localVar1,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (_localVar.isSingletonStream())
					{
						// A single solution is carried forward in the loop instead of building a
						// stream.
						_localVar1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar.getHead());
					}
					else
					{
						// With several solutions, the rest of the scan is handed to internal
						// function 51, along with the remaining list and segment start, for each
						// solution.
						return _localVar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,51,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					// The segment end was already set to exp on the previous pass, so FormMembers1
					// stops just before this element.
					return MatchTail(exp,cframe,env,globals);
				}
				_localVar2.setEnd(exp);
			}
			// The whole list was consumed without finding a menu declaration, and MatchTail fails
			// on nil. For example, (a b) yields no match.
			return MatchTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Inverts CheckTypeFrame: it succeeds with cframe unchanged for elements that are not
		/// MenuObjectDeclaration and fails for those that are.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!((object) CheckTypeFrame(exp,cframe,env,globals) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			    return cframe;
		}

		/// <summary>
		/// Requires a MenuObjectDeclaration at exp, binds it as TheMenuItem, and scans the elements
		/// after it for FormMembers2. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp.car,env,globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheMenuItem, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Collects FormMembers2 in the same way as MatchSegmentList. Here a MenuObjectDeclaration
		/// element ends the scan early, and FinishMatch then rejects it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar1 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _localVar2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FormMembers2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) _localVar2));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((object) (_localVar = MatchRestFrame(exp.car,_localVar1,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (_localVar.isSingletonStream())
					{
						_localVar1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar.getHead());
					}
					else
					{
						return _localVar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,50,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					// exp is not nil here, so FinishMatch fails. For example, (a M b N) with M and
					// N both menu declarations does not match, which keeps the menu item unique.
					return FinishMatch(exp,cframe,env,globals);
				}
				_localVar2.setEnd(exp);
			}
			// Reached with exp nil, so FinishMatch returns cframe carrying FormMembers1,
			// TheMenuItem and FormMembers2.
			return FinishMatch(exp,cframe,env,globals);
		}

		/// <summary>
		/// Same inversion as MatchHeadTerm: non-menu elements pass and menu declarations fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!((object) CheckIsType(exp,cframe,env,globals) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			    return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns cframe for a MenuObjectDeclaration and the empty stream otherwise; callers
		/// invert this result. CheckTypeFrame below has the same body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp,env,globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			    return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp,env,globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			    return cframe;
		}

		/// <summary>
		/// Applies the same one-element test as BindSingleTerm2, then matches that single element
		/// from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSingleTerm(exp.car,_localVar,env,globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Only a SegmentAtom value is scanned, through its segmentValue; anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)  ((object) exp))).segmentValue(),cframe,env,globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return MatchSingleList(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Uses the same scan as MatchSegmentList and binds FormMembers1 the same way. The
		/// per-element test here is MatchSingleCheck, and EvaluateSchemaMatch handles the rest of
		/// the list, either after the first element that fails or with nil when all pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localVar = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _localVar1 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _localVar2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FormMembers1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) _localVar2));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((object) (_localVar = MatchSingleCheck(exp.car,_localVar1,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (_localVar.isSingletonStream())
					{
						_localVar1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) _localVar.getHead());
					}
					else
					{
						// With several solutions, the rest of the scan continues through internal
						// function 48 for each solution.
						return _localVar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,48,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return EvaluateSchemaMatch(exp,cframe,env,globals);
				}
				_localVar2.setEnd(exp);
			}
			return EvaluateSchemaMatch(exp,cframe,env,globals);
		}

		/// <summary>
		/// Inverts CheckSingleTerm: it returns cframe when that check yields the empty stream and
		/// fails otherwise, which ends the FormMembers1 segment in MatchSingleList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!((object) CheckSingleTerm(exp,cframe,env,globals) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			    return cframe;
		}
	}

}
