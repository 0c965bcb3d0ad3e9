/*
 * Implements a closure that rewrites its argument list by one of four pattern rules, picked by
 * closureid, and returns either a computed value or a fallback. Each rule matches the arguments
 * into Frames of bindings. Every matching step returns one of three things: theEmptyStream for
 * failure, a single extended Frame, or a stream. A stream is flatmapped into the next step through
 * call, which dispatches on the integer label saved with its arguments in a
 * GenericInternalFunction or GenericPromise. Segment scans try each list position and interleave
 * the first success with a lazy promise for the remaining positions, so every match can be
 * enumerated. The two nested matchers recognise single elements inside those scans.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {
	/// <summary>
	/// A ClosureAtom whose apply runs one of four rules. Each rule's match frames are adjoined onto
	/// the closure's env before the result expression is computed.
	/// </summary>
	[Serializable()]
	public class CondClosure : ClosureAtom {
		/// <summary>
		/// Chooses the rule in apply. Rule 3 passes the parts of a segment around one matching
		/// &amp;set element to Segment. Rule 2 returns the second of exactly two arguments. Rules 1
		/// and 0 run the %do and DiscardLoops-headed patterns, each ending in a chain of usage
		/// checks. getcopy carries this value into every copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. The env passed to the base class becomes the env
		/// used by apply and by call labels 29, 24 and 11.
		/// </summary>
		public CondClosure(int cid,Environment env,Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args with the rule's entry method, then computes the result from the matched
		/// frames. exp selects the mode. When exp is CallxOperator, every match is turned into a
		/// result through a flatmap. Otherwise only the first frame (getHead) is adjoined and
		/// evaluated, so later alternatives are ignored.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retvalue = null;
			Flowable internappairvalue = null;

			switch(closureid) { 
			case 3:
				// Rule 3 needs exactly two arguments, the second a SegmentAtom. See ParseCondHead.
				internappairvalue=ParseCondHead(args , env, globals);
				if (internappairvalue != KStream.theEmptyStream)
				{
					// In CallxOperator mode, label 29 adjoins each matching frame in turn and
					// calls BuildResultList. The caller then gets one result per match instead of
					// only the first.
					if (! (exp==SymbolCatalog.CallxOperator))
					{
						retvalue = BuildResultList(env.adjoin((Frame)(object)internappairvalue.getHead()),globals);
					}
					else
					{
						retvalue = internappairvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 29, new object[] { globals }));
					}
				}
				break;

			case 2:
				// Rule 2 has no CallxOperator branch. It always answers with the first frame, and
				// MatchTwoPartClause produces at most one frame anyway.
				internappairvalue=MatchTwoPartClause(args , env, globals);
				if (internappairvalue != KStream.theEmptyStream)
				{
					retvalue = LookupSecondValue(env.adjoin((Frame)(object)internappairvalue.getHead()),globals);
				}
				break;

			case 1:
				// Rule 1 takes a variable name, then a %do form, then an optional trailing
				// argument. ExpandOrCondition or label 24 computes the result.
				internappairvalue=ExpandBodyForms(args , env, globals);
				if (internappairvalue != KStream.theEmptyStream)
				{
					if (! (exp==SymbolCatalog.CallxOperator))
					{
						retvalue = ExpandOrCondition(env.adjoin((Frame)(object)internappairvalue.getHead()),globals);
					}
					else
					{
						retvalue = internappairvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 24, new object[] { globals }));
					}
				}
				break;

			case 0:
				// Rule 0 is shaped like rule 1, but its second argument must be an expression
				// headed by a DiscardLoops-typed item. Its result comes from
				// ExpandDefinitionClause or label 11.
				internappairvalue=ExpandIfClauses(args , env, globals);
				if (internappairvalue != KStream.theEmptyStream)
				{
					if (! (exp==SymbolCatalog.CallxOperator))
					{
						retvalue = ExpandDefinitionClause(env.adjoin((Frame)(object)internappairvalue.getHead()),globals);
					}
					else
					{
						retvalue = internappairvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { globals }));
					}
				}
				break;
			}

			//(IF (EQ? ADDJOINRESULT NULL) (IF (EQ? KEYWORD |#!WFE-SYMBOL|) NULL (COND ((SYMBOL? FIND) FIND) (ELSE (ERROR (QUOTE SCMEXPR) FIND)))) ADDJOINRESULT)
			if (internappairvalue==KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallxOperator)
				{
					retvalue = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retvalue = exp;
					}
					else
					{
						throw  new OutOfTheLanguageException(exp);
					}
				}
			}
			return retvalue;
		}
		/// <summary>
		/// The copy keeps the rule id but binds to the new environment. Passing null for globals is
		/// harmless because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)	{return new CondClosure(this.closureid,env,null);}

		/// <summary>
		/// Accepts exactly two arguments. The first is bound to VarName in a fresh frame. For (v s)
		/// the scan continues on s, while (v) and (v s t) both fail with theEmptyStream.
		/// </summary>
		public Flowable ParseCondHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return ExpandSegmentClauses(exp.car, frame, env, globals);
		}
		/// <summary>
		/// Only a SegmentAtom qualifies. Its list is scanned and any other Sexp fails the rule.
		/// </summary>
		public Flowable ExpandSegmentClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return ExpandClauseList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveClauses(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one position at a time, looking for an element that matches the &amp;set
		/// pattern. S1 names the segment from the list start up to the current position. For list
		/// (a b c) where only b matches, S1 covers (a) when the match is found. The promise then
		/// continues the search from (c) for further matches.
		/// </summary>
		public Flowable InterleaveClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object is bound once and then moved forward by setEnd. The S1
			// binding therefore shows the prefix as it stands at the moment a match succeeds.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((result = ExpandFirstClause(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 28 restarts this method from the next position with startframe. The
					// continuation builds its own SegmentAtom and S1 binding instead of reusing
					// this one, whose end has moved.
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 28, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// The loop only ends when exp is nil. This call then returns theEmptyStream, so a list
			// with no matching element yields no match.
			return ExpandFirstClause(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at the current position must be an &amp;set form. Label 27 then hands the
		/// list after that element to ExpandAllClauses, which binds it as S2.
		/// </summary>
		public Flowable ExpandFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return ExpandFunctorClause(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 27, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandAllClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindClauseSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 covers the list from exp through to its end. With S1 this splits the scanned list
		/// into the parts before and after the matched element.
		/// </summary>
		public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a form headed by &amp;set. Its
		/// argument list (cdr) is then checked further.
		/// </summary>
		public Flowable ExpandFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpSet)) != null) {
				return ExpandClauseRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An &amp;set form with no arguments fails here.
		/// </summary>
		public Flowable ExpandClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				// After the &set head, the first argument must be an &id naming the variable.
				// Label 26 then requires exactly one more argument, an &nothing form.
				return ExpandElseClause(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 26, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on a list of exactly one element. That element must be an &amp;nothing
		/// form.
		/// </summary>
		public Flowable ExpandSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return ExpandFunctorBody(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Any head other than &amp;nothing makes the whole &amp;set element fail.
		/// </summary>
		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpNothing)) != null) {
				// The &nothing form must have no arguments; only then is the frame returned as a
				// match.
				return EndOfClauses(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame itself, a single-frame result, only when no arguments remain.
		/// </summary>
		public Flowable EndOfClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Recognises the &amp;id form that names the variable inside &amp;set.
		/// </summary>
		public Flowable ExpandElseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId)) != null) {
				return ExpandElseRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The &amp;id form must carry exactly one argument. That argument is bound as TheName and
		/// then checked against VarName by AdjoinMatchResult.
		/// </summary>
		public Flowable ExpandElseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return AdjoinMatchResult(BindClauseValue(exp.car, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Adjoins the candidate frame and runs BuildClauseTest, which has three outcomes. An empty
		/// result fails. A single value keeps the frame unless that value is FALSE. A multi-valued
		/// stream keeps the frame once for each non-FALSE value.
		/// </summary>
		public Flowable AdjoinMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable retvalue = null;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			retvalue = BuildClauseTest(env.adjoin((Frame)matchresult), globals);
			if (retvalue == KStream.theEmptyStream) {
				retvalue = KStream.theEmptyStream;
			}
			else if (retvalue.isSingletonStream()) {
				// A singleton stream can be compared directly with Globals.FALSE. Any other value
				// counts as success.
				if (retvalue != Globals.FALSE) {
					retvalue = matchresult;
				}
				else retvalue = KStream.theEmptyStream;
			}
			else {
				// Label 25 returns the saved frame for each non-FALSE value and drops the FALSE
				// ones.
				retvalue = retvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 25, new object[] { matchresult }));
			}
			return retvalue;
		}
		/// <summary>
		/// Passes TheName and VarName each through the function bound to StringDowncase, then
		/// compares the two results with the function bound to EqualPredicate. The &amp;id argument
		/// must therefore match the rule's variable after both pass through that function.
		/// </summary>
		public Flowable BuildClauseTest(Environment env, Globals globals)
		{
			Flowable loweredName = env.lookupVariable(SymbolCatalog.StringDowncase).apply(env.lookupVariable(SymbolCatalog.TheName).crossCons((Flowable)Compound.nil), null, globals);
			Flowable loweredVariable = env.lookupVariable(SymbolCatalog.StringDowncase).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons((Flowable)Compound.nil), null, globals);
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(loweredName.crossCons(loweredVariable.crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Records the &amp;id argument under TheName so that BuildClauseTest can look it up after
		/// env.adjoin.
		/// </summary>
		public Flowable BindClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TheName, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Builds the argument list from S1 and S2 and applies the function bound to Segment. For
		/// (a b c) with b matched, that function receives the segments (a) and (c).
		/// </summary>
		public Flowable BuildResultList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Length() must be exactly 2. For args (x 5), VarName is bound to x and CodeBetween to 5,
		/// and rule 2 returns 5. Any other length returns theEmptyStream, which sends apply to its
		/// fallback.
		/// </summary>
		public Flowable MatchTwoPartClause(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CodeBetween, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Simply reads back the second argument that MatchTwoPartClause stored.
		/// </summary>
		public Flowable LookupSecondValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CodeBetween);
		}
		/// <summary>
		/// Needs at least two arguments. VarName gets the first and the second must be a %do form.
		/// Whatever follows, possibly nothing, goes through label 23 to ExpandBodyFrame as the
		/// optional trailing part.
		/// </summary>
		public Flowable ExpandBodyForms(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			// Each frame produced by matching the %do form is extended separately. Label 23
			// receives it as arg.
			return ExpandBodyKeyword(exp.car, frame, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 23, new object[] { exp.cdr, env, globals }));
		}
		public Flowable ExpandBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveBodyResults(exp, cframe, env, globals);
		}
		/// <summary>
		/// Handles the optional trailing argument. With none, IsVariable is FALSE. With exactly
		/// one, equal to the Assign element, IsVariable is TRUE. Anything else fails.
		/// </summary>
		public Flowable InterleaveBodyResults(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if (exp == Compound.nil) {
				// No trailing argument, so the one-element list (FALSE) binds IsVariable to FALSE.
				return BindSingleValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
			}
			result = MatchBodyHead(exp.car, cframe, env, globals);
			if (result != KStream.theEmptyStream) {
				// Both branches are interleaved, but the FALSE branch builds (FALSE . exp). That
				// list has more than one element when exp is non-nil, so it fails. For a single
				// trailing t equal to Assign, only label 22 succeeds, binding IsVariable to TRUE.
				return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 22, new object[] { exp, env, globals })).interleave((Forzable)(object)BindSingleValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
			}
			return BindSingleValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
		}
		/// <summary>
		/// Binds the trailing argument as InitialVariableExpresion, then keeps the frame only if it
		/// equals Assign.
		/// </summary>
		public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return AdjoinBodyResult(BindBodyExpression(exp, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list, binding that element as IsVariable. Callers pass
		/// (TRUE . rest) or (FALSE . rest) so that this also checks that rest is empty.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, (Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Follows the same three-way outcome as AdjoinMatchResult. A multi-valued test result is
		/// filtered through label 21.
		/// </summary>
		public Flowable AdjoinBodyResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable retvalue = null;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			retvalue = BuildBodyResultList(env.adjoin((Frame)matchresult), globals);
			if (retvalue == KStream.theEmptyStream) {
				retvalue = KStream.theEmptyStream;
			}
			else if (retvalue.isSingletonStream()) {
				if (retvalue != Globals.FALSE) {
					retvalue = matchresult;
				}
				else retvalue = KStream.theEmptyStream;
			}
			else {
				retvalue = retvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 21, new object[] { matchresult }));
			}
			return retvalue;
		}
		/// <summary>
		/// Compares Assign with InitialVariableExpresion using EqualPredicate. Assign was bound by
		/// ElseClauseMatcher to the %= element it matched.
		/// </summary>
		public Flowable BuildBodyResultList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Assign).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable BindBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// The second argument of rule 1 must be headed by %do. Its arguments are then scanned for
		/// a %seq element.
		/// </summary>
		public Flowable ExpandBodyKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentDo)) != null) {
				return ExpandBodyRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandBodyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandBodySegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the %do arguments. LoopAtts1 is the prefix before the candidate %seq element and
		/// follows the moving segment as in InterleaveClauses. Label 20 resumes from the next
		/// position with startframe.
		/// </summary>
		public Flowable ExpandBodySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopAtts1, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((result = ExpandBodyItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 20, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return ExpandBodyItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// After a %seq element matches, label 19 binds LoopAtts2 to the %do arguments that follow
		/// it.
		/// </summary>
		public Flowable ExpandBodyItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return ExpandRestKeyword(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindBodySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// LoopAtts2 spans from exp to the end of the %do argument list.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.LoopAtts2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// The scanned element must be a %seq form. Its own arguments are scanned in turn for an
		/// element that ElseClauseMatcher accepts.
		/// </summary>
		public Flowable ExpandRestKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentSeq)) != null) {
				return ExpandRestBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandRestBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandRestSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Third scan level. Stat1 holds the %seq arguments before the candidate, and label 18
		/// resumes from the next position.
		/// </summary>
		public Flowable ExpandRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Stat1, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((result = MatchArgumentPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 18, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchArgumentPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs MatchSchArgs with a one-entry matcher list holding an ElseClauseMatcher, and
		/// flatmaps its frames through a SchMatcherInternalFunction built with the Sch symbol and
		/// the same element. ReduceHeadTest later reads Sch from these frames. Label 17 then binds
		/// Stat2 to the elements after the match.
		/// </summary>
		public Flowable MatchArgumentPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new CondClosure.ElseClauseMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList((SchMatcherFunc)new CondClosure.ElseClauseMatcher(env), (SchMatcherFuncList)null), exp.car, env));
				return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentValue(exp, exp, cframe, env, globals);
		}
		public Flowable BindArgumentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Stat2 spans the rest of the %seq arguments after the matched element.
			return cframe.addBinding(new Binding(SymbolCatalog.Stat2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Starts rule 1's result. It checks whether VarName is used in LoopAtts2 after
		/// DiscardAssigns has been applied to that segment. Labels 16, 15, 14 and 13 then try
		/// LoopAtts1, Stat1, the Sch element and Stat2, in that order. The first non-FALSE answer
		/// is the result, and FALSE comes back only when all five checks are FALSE.
		/// </summary>
		public Flowable ExpandOrCondition(Environment env, Globals globals)
		{
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.LoopAtts2).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 16, new object[] { env, globals }));
		}
		/// <summary>
		/// Each link in the chain behaves the same way. A symbolic answer cannot be decided and
		/// throws UnknownErrorException. A non-FALSE answer stops the chain and is returned. FALSE
		/// moves on, here to the LoopAtts1 segment.
		/// </summary>
		public Flowable ReduceTruthTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.LoopAtts1).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[] { env, globals }));
		}
		/// <summary>
		/// Third check of rule 1, on the Stat1 prefix of the %seq arguments.
		/// </summary>
		public Flowable ReduceTruthTestAlt(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat1).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[] { env, globals }));
		}
		/// <summary>
		/// Fourth check, on the matched element reached through Caret applied to Sch. Its form
		/// depends on the trailing argument recorded in IsVariable.
		/// </summary>
		public Flowable ReduceHeadTest(Sexp arg, Environment env, Globals globals)
		{
			Flowable usage;
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			// With no trailing argument (IsVariable FALSE), the element goes through
			// DiscardAssigns like the segments do.
			if ((object)env.lookupVariable(SymbolCatalog.IsVariable).getHead() == (object)Globals.FALSE) {
				usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else {
				// With a trailing argument, DiscardAssigns is not applied. PercentVarUsedInCode
				// receives a third argument instead: PercentLooped applied to that trailing
				// expression.
				usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PercentLooped).apply(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			}
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] { env, globals }));
		}
		/// <summary>
		/// Fifth check, on the Stat2 suffix. Its answer goes to ReduceConstantFalse through label
		/// 12.
		/// </summary>
		public Flowable ReduceTestWithSegment(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat2).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[] { env, globals }));
		}
		/// <summary>
		/// Last link. After the same symbolic check it returns the value as is, so FALSE here is
		/// the rule's final FALSE.
		/// </summary>
		public Flowable ReduceConstantFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Rule 0's entry. It binds VarName to the first argument and requires a second one. The
		/// rest goes through label 10 as the optional trailing part, as in rule 1.
		/// </summary>
		public Flowable ExpandIfClauses(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			// Label 10 receives each frame from the second argument's match and checks the
			// trailing part with ExpandIfBody.
			return ExpandIfFunctor(exp.car, frame, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp.cdr, env, globals }));
		}
		public Flowable ExpandIfBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandIfRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same optional trailing-argument logic as InterleaveBodyResults. Labels 9 and 8 replace
		/// 22 and 21.
		/// </summary>
		public Flowable ExpandIfRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if (exp == Compound.nil) {
				return BindIfValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
			}
			result = MatchIfHead(exp.car, cframe, env, globals);
			if (result != KStream.theEmptyStream) {
				// As in rule 1, the FALSE alternative can only succeed when exp is nil. A present
				// trailing argument must therefore be the sole one and equal Assign.
				return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp, env, globals })).interleave((Forzable)(object)BindIfValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
			}
			return BindIfValue(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
		}
		public Flowable MatchIfHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return AdjoinIfResult(BindIfExpression(exp, cframe, env, globals), env, globals);
		}
		public Flowable BindIfValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, (Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Three-way test outcome, as in AdjoinMatchResult. Label 8 filters the multi-valued
		/// results.
		/// </summary>
		public Flowable AdjoinIfResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable retvalue = null;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			retvalue = BuildIfTest(env.adjoin((Frame)matchresult), globals);
			if (retvalue == KStream.theEmptyStream) {
				retvalue = KStream.theEmptyStream;
			}
			else if (retvalue.isSingletonStream()) {
				if (retvalue != Globals.FALSE) {
					retvalue = matchresult;
				}
				else retvalue = KStream.theEmptyStream;
			}
			else {
				retvalue = retvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { matchresult }));
			}
			return retvalue;
		}
		/// <summary>
		/// Compares the ArrowClauseMatcher's Assign element with the trailing argument.
		/// </summary>
		public Flowable BuildIfTest(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Assign).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable BindIfExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression returns null for anything that is not an expression form, so the rule
		/// fails. Otherwise the form's list is examined.
		/// </summary>
		public Flowable ExpandIfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return ExpandIfSequence((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The form's first item must pass AMHelper.isType for DiscardLoops. The items after it are
		/// scanned for a %seq element.
		/// </summary>
		public Flowable ExpandIfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolCatalog.DiscardLoops, exp.car, env, globals)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return ExpandIfArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// LoopAtts1 is the prefix of the items after the DiscardLoops head, up to the %seq
		/// candidate. Label 7 resumes from the next position.
		/// </summary>
		public Flowable ExpandIfArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopAtts1, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((result = ExpandIfRestList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 7, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return ExpandIfRestList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Once a %seq element matches, label 6 binds LoopAtts2 to the items after it.
		/// </summary>
		public Flowable ExpandIfRestList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return ExpandIfFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandIfSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIfSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindIfSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.LoopAtts2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// The element must be a %seq form. Its arguments are scanned with ArrowClauseMatcher.
		/// </summary>
		public Flowable ExpandIfFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentSeq)) != null) {
				return ExpandIfFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandIfFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandIfSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stat1 is the prefix of the %seq arguments. Label 5 resumes the scan one position later.
		/// </summary>
		public Flowable ExpandIfSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Stat1, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((result = ExpandIfMatcher(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 5, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return ExpandIfMatcher(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same structure as MatchArgumentPattern, but with ArrowClauseMatcher. Label 4 binds Stat2
		/// to the rest of the %seq arguments.
		/// </summary>
		public Flowable ExpandIfMatcher(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new CondClosure.ArrowClauseMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList((SchMatcherFunc)new CondClosure.ArrowClauseMatcher(env), (SchMatcherFuncList)null), exp.car, env));
				return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandIfCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIfCompound(exp, exp, cframe, env, globals);
		}
		public Flowable BindIfCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Stat2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Starts rule 0's result. The checks run on LoopAtts1, then Stat1, the Sch element and
		/// Stat2, through labels 3, 2, 1 and 0. Unlike rule 1, LoopAtts2 is not among them, so
		/// there are four checks. The first non-FALSE answer wins.
		/// </summary>
		public Flowable ExpandDefinitionClause(Environment env, Globals globals)
		{
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.LoopAtts1).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { env, globals }));
		}
		/// <summary>
		/// Second check of rule 0, on Stat1. It throws on a symbolic answer and stops on a
		/// non-FALSE one.
		/// </summary>
		public Flowable ReduceDefinitionTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat1).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { env, globals }));
		}
		/// <summary>
		/// Third check, on Caret of Sch. As in ReduceHeadTest, IsVariable decides between applying
		/// DiscardAssigns and passing PercentLooped of the trailing expression.
		/// </summary>
		public Flowable ReduceDefinitionAlt(Sexp arg, Environment env, Globals globals)
		{
			Flowable usage;
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			if ((object)env.lookupVariable(SymbolCatalog.IsVariable).getHead() == (object)Globals.FALSE) {
				usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else {
				usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PercentLooped).apply(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			}
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { env, globals }));
		}
		/// <summary>
		/// Fourth check, on the Stat2 suffix. It leads to ReduceFalseDefinition through label 0.
		/// </summary>
		public Flowable ReduceDefinitionConst(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE) {
				return arg;
			}
			Flowable usage = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat2).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return usage.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { env, globals }));
		}
		/// <summary>
		/// Final link of rule 0. It returns FALSE or the non-FALSE value unchanged after the
		/// symbolic check.
		/// </summary>
		public Flowable ReduceFalseDefinition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Continuation dispatcher for CondClosure. Each label matches one GenericInternalFunction
		/// or GenericPromise created above, and state holds the arguments saved at that point in
		/// the order they were packed. Renumbering a label or reordering its state array must be
		/// done at both ends.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retvalue = null;

			switch(label) {
			case 29:
				// Labels 29, 24 and 11 serve CallxOperator mode in apply. They adjoin the frame's
				// head onto the closure's own env, not a saved one. The environment is stored in
				// the static InternalFunction.addjoinresult, so each call overwrites it.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				retvalue = BuildResultList(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 28:
				// Labels 28, 20, 18, 7 and 5 are the scan promises. They restart the scan one
				// element after the saved position, using the saved list start and starting frame.
				retvalue = InterleaveClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 27:
				retvalue = ExpandAllClauses((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 26:
				retvalue = ExpandSingleClause((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 25:
				// Labels 25, 21 and 8 filter multi-valued test results. The saved frame survives
				// only for non-FALSE values and FALSE values yield an empty stream.
				if (arg != Globals.FALSE) {
					retvalue = (Flowable)state[0];
				}
				else return KStream.theEmptyStream;
				break;
			case 24:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				retvalue = ExpandOrCondition(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 23:
				retvalue = ExpandBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 22:
				// Labels 22 and 9 run after the trailing argument equals Assign. (TRUE . rest)
				// must be a one-element list, so nothing may follow that argument.
				retvalue = BindSingleValue(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 21:
				if (arg != Globals.FALSE) {
					retvalue = (Flowable)state[0];
				}
				else return KStream.theEmptyStream;
				break;
			case 20:
				retvalue = ExpandBodySegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 19:
				retvalue = BindBodySegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 18:
				retvalue = ExpandRestSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 17:
				retvalue = BindArgumentSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 16:
				// Labels 16 down to 12 chain rule 1's usage checks, and labels 3 down to 0 chain
				// rule 0's. Each receives the previous check's answer as arg.
				retvalue = ReduceTruthTest(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 15:
				retvalue = ReduceTruthTestAlt(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 14:
				retvalue = ReduceHeadTest(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 13:
				retvalue = ReduceTestWithSegment(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 12:
				retvalue = ReduceConstantFalse(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 11:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				retvalue = ExpandDefinitionClause(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 10:
				retvalue = ExpandIfBody((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 9:
				retvalue = BindIfValue(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 8:
				if (arg != Globals.FALSE) {
					retvalue = (Flowable)state[0];
				}
				else return KStream.theEmptyStream;
				break;
			case 7:
				retvalue = ExpandIfArgs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 6:
				retvalue = ExpandIfSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 5:
				retvalue = ExpandIfSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 4:
				retvalue = ExpandIfCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				retvalue = ReduceDefinitionTest(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 2:
				retvalue = ReduceDefinitionAlt(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 1:
				retvalue = ReduceDefinitionConst(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 0:
				retvalue = ReduceFalseDefinition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}
			return retvalue;
		}
		/// <summary>
		/// Matches one %seq argument for rule 1. The argument must have the form (%= (%id v) e),
		/// where v equals the rule's VarName. The matcher binds Expr to e and Assign to the whole
		/// element.
		/// </summary>
		[Serializable()]
		public class ElseClauseMatcher : SchMatcherFunc {

			private Environment env = null;
			public ElseClauseMatcher(Environment e)
				: base()
			{
				env = e;
			}

			/// <summary>
			/// Matches the head and body first. Label 2 then binds Assign to the original element
			/// saved in state, not to the form returned by wfeFunctorCheckExpression.
			/// </summary>
			public  Flowable MatchElseClause(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				Flowable retvalue = null;
				retvalue = MatchElseHead(exp, cframe, env, globals);
				return retvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp, env, globals }));
			}

			public  Flowable BindElseSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign,((Flowable)(exp))));
				return cframe;
			}
			public  Flowable MatchElseHead(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				// Anything not headed by %= fails.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentEquals)) != null) 
				{
					return MatchElseBody(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first %= argument is checked by MatchElseItem. Label 1 then requires exactly one
			/// more argument.
			/// </summary>
			public  Flowable MatchElseBody(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if ((!(exp == Compound.nil))) {
					return MatchElseItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The %= form must have exactly two arguments. The second is bound as Expr.
			/// </summary>
			public  Flowable MatchElseRest(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if (exp == Compound.nil || exp.cdr != Compound.nil) {
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				return cframe;
			}
			public  Flowable MatchElseItem(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
					return MatchElseKeyword(((Compound)exp), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts %id either as the bare head or inside a typed expression whose expression is
			/// %id. The form must then have exactly one argument, the name checked by
			/// BindElseValue.
			/// </summary>
			public  Flowable MatchElseKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if ((!(exp == Compound.nil))) {
					if (!(exp.car.equalp((Sexp)SymbolCatalog.PercentId) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)SymbolCatalog.PercentId))) {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
						return AdjoinElseResult(BindElseValue(exp.car, cframe, env, globals), env, globals);
					}
					return KStream.theEmptyStream;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Keeps the frame only when TestElseGuard allows it, with the same singleton and
			/// multi-valued handling as the outer Adjoin methods. Label 0 does the filtering.
			/// </summary>
			public  Flowable AdjoinElseResult(Flowable matchresult,Environment env,Globals globals)
			{
				Flowable internappairvalue = null;
				Flowable retvalue = null;
				if ((matchresult!=KStream.theEmptyStream)) {
					internappairvalue=TestElseGuard(env.adjoin((Frame)matchresult), globals);
					if ((internappairvalue!=KStream.theEmptyStream)) {
						if ((internappairvalue.isSingletonStream())) {
							if ((internappairvalue!=Globals.FALSE)) {
								retvalue = matchresult;
							}
							else retvalue = KStream.theEmptyStream;
						}
						else {
							retvalue = internappairvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { matchresult }));
						}
					}
					else retvalue = KStream.theEmptyStream;
				}
				else retvalue = KStream.theEmptyStream;
				return retvalue;
			}
			/// <summary>
			/// Inverts the EqualPredicate test between VarName and the underscore atom. If VarName
			/// is the underscore atom, the guard returns FALSE and the element never matches,
			/// whatever the %id name.
			/// </summary>
			public  Flowable TestElseGuard(Environment env,Globals globals)
			{
				if ((object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(((Sexp)KeywordAtoms.UnderscoreAtom).crossCons((Flowable)Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					return Globals.FALSE;
				}
				return Globals.TRUE;
			}
			/// <summary>
			/// Compares the %id argument with the first value bound to VarName. A mismatch gives
			/// theEmptyStream and the frame is returned unchanged on a match.
			/// </summary>
			public  Flowable BindElseValue(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if (!((cframe.getBinding(SymbolCatalog.VarName)).firstValue().equalp(exp))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Dispatcher for this matcher's labels. 2 binds Assign, 1 checks the second %=
			/// argument, and 0 filters the guard results.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retvalue = null;

				switch(label) { 
				case 2:
					retvalue = BindElseSegment(((Sexp)state[0]),((Frame)(object)arg),((Environment)state[1]),((Globals)state[2]));
					break;

				case 1:
					retvalue = MatchElseRest(((Compound)state[0]),((Frame)(object)arg),((Environment)state[1]),((Globals)state[2]));
					break;

				case 0:
					if (arg!=Globals.FALSE) {
						retvalue = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
					break;
				}
				return retvalue;
			}

			/// <summary>
			/// Entry point used by MatchSchArgs through the SchMatcherFuncList built in
			/// MatchArgumentPattern.
			/// </summary>
			public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
			{return MatchElseClause(exp,cframe,env,globals);}
		}
		/// <summary>
		/// Used by rule 0 through ExpandIfMatcher. Its methods follow ElseClauseMatcher step for
		/// step, binding Assign and Expr for an element of the form (%= (%id v) e) whose v equals
		/// VarName.
		/// </summary>
		[Serializable()]
		public class ArrowClauseMatcher : SchMatcherFunc {

			private Environment env = null;
			public ArrowClauseMatcher(Environment e)
				: base()
			{
				env = e;
			}

			public  Flowable MatchArrowClause(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				Flowable retvalue = null;
				retvalue = MatchArrowHead(exp, cframe, env, globals);
				return retvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp, env, globals }));
			}

			/// <summary>
			/// Assign receives the whole element as passed to MatchArrowClause. BuildIfTest later
			/// compares it with the trailing argument.
			/// </summary>
			public  Flowable BindArrowSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign,((Flowable)(exp))));
				return cframe;
			}
			public  Flowable MatchArrowHead(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentEquals)) != null) 
				{
					return MatchArrowBody(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public  Flowable MatchArrowBody(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if ((!(exp == Compound.nil))) {
					return MatchArrowItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts exactly one expression after the %id form and binds it as Expr.
			/// </summary>
			public  Flowable MatchArrowRest(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if (exp == Compound.nil || exp.cdr != Compound.nil) {
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				return cframe;
			}
			public  Flowable MatchArrowItem(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
					return MatchArrowKeyword(((Compound)exp), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The %id head may be bare or inside a typed expression. Exactly one name must follow
			/// it.
			/// </summary>
			public  Flowable MatchArrowKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if ((!(exp == Compound.nil))) {
					if (!(exp.car.equalp((Sexp)SymbolCatalog.PercentId) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)SymbolCatalog.PercentId))) {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
						return AdjoinArrowResult(BindArrowValue(exp.car, cframe, env, globals), env, globals);
					}
					return KStream.theEmptyStream;
				}
				return KStream.theEmptyStream;
			}
			public  Flowable AdjoinArrowResult(Flowable matchresult,Environment env,Globals globals)
			{
				Flowable internappairvalue = null;
				Flowable retvalue = null;
				if ((matchresult!=KStream.theEmptyStream)) {
					internappairvalue=TestArrowGuard(env.adjoin((Frame)matchresult), globals);
					if ((internappairvalue!=KStream.theEmptyStream)) {
						if ((internappairvalue.isSingletonStream())) {
							if ((internappairvalue!=Globals.FALSE)) {
								retvalue = matchresult;
							}
							else retvalue = KStream.theEmptyStream;
						}
						else {
							retvalue = internappairvalue.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { matchresult }));
						}
					}
					else retvalue = KStream.theEmptyStream;
				}
				else retvalue = KStream.theEmptyStream;
				return retvalue;
			}
			/// <summary>
			/// Returns FALSE when VarName equals the underscore atom and TRUE otherwise, so an
			/// underscore variable never matches here.
			/// </summary>
			public  Flowable TestArrowGuard(Environment env,Globals globals)
			{
				if ((object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(((Sexp)KeywordAtoms.UnderscoreAtom).crossCons((Flowable)Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					return Globals.FALSE;
				}
				return Globals.TRUE;
			}
			/// <summary>
			/// Requires the %id argument to equal the first value of the VarName binding.
			/// </summary>
			public  Flowable BindArrowValue(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if (!((cframe.getBinding(SymbolCatalog.VarName)).firstValue().equalp(exp))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Labels mirror ElseClauseMatcher.call: 2 binds Assign, 1 binds Expr, and 0 keeps the
			/// frame for non-FALSE guard values.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retvalue = null;

				switch(label) { 
				case 2:
					retvalue = BindArrowSegment(((Sexp)state[0]),((Frame)(object)arg),((Environment)state[1]),((Globals)state[2]));
					break;

				case 1:
					retvalue = MatchArrowRest(((Compound)state[0]),((Frame)(object)arg),((Environment)state[1]),((Globals)state[2]));
					break;

				case 0:
					if (arg!=Globals.FALSE) {
						retvalue = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
					break;
				}
				return retvalue;
			}

			/// <summary>
			/// Entry point called through the matcher list that ExpandIfMatcher passes to
			/// MatchSchArgs.
			/// </summary>
			public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
			{return MatchArrowClause(exp,cframe,env,globals);}
		}
	}

}
