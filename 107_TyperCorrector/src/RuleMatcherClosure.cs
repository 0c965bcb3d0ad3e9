/*
 * Implements four argument-matching rules in one closure, with closureid choosing which one apply
 * runs. Each rule matches its arguments into a frame of bindings through chains of Match and Bind
 * methods. These return KStream.theEmptyStream on failure and a frame or stream of frames on
 * success. The rule body then runs in the closure environment adjoined with a frame, defining and
 * reading named variables and applying functions looked up there. Alternative matches come lazily:
 * segment searches interleave a first result with a GenericPromise, and later steps flatmap a
 * GenericInternalFunction, both of which re-enter through call by a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using AM = Zenletia.Kablok.Runtime.matcher.AMHelper;
using WFE = Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace TyperCorrector
{
	/// <summary>
	/// Serializable closure atom. closureid, not the class, decides the rule, and the env inherited
	/// from ClosureAtom is the base that each body adjoins its match frame onto.
	/// </summary>
	[Serializable]
	public class RuleMatcherClosure : ClosureAtom
	{
		/// <summary>
		/// Binds the arguments of rule 3 by position. Exactly three are required, bound in the
		/// order SubName, ArgNameKey, Args. Any other count fails with the empty stream, which
		/// apply treats as no match. The frame starts as PairFrame.nil, so these three are its only
		/// bindings.
		/// </summary>
		public Flowable BindTripleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			/* Bindings */
			if ((exp.Length() == 3))
			{
				// Each binding takes the current car and the list then moves on by cdr, so the
				// bindings follow argument order.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SubName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgNameKey, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// A wrong argument count ends the match here, and apply then falls back on exp.
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 3. It builds CompleteName by joining Project, CurrentModuleNameLower and
		/// SubName with DotSeparator, passing that through GetFullyQualifiedName and appending
		/// DotSeparator and ArgNameKey. It then looks up ExtType with GetExternalTypeCorrection.
		/// Only when IsNull on ExtType gives a non-FALSE head does ExtendWithBinding run, as a
		/// second lookup that may replace ExtType; otherwise TRUE is forced, which does nothing.
		/// Each definition is forced before the next line reads it.
		/// </summary>
		public Flowable EvaluateTripleRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Project).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SubName).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.ArgNameKey).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ExtType, env.lookupVariable(SymbolCatalog.GetExternalTypeCorrection).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExtType).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE) ? Globals.TRUE : ExtendWithBinding(env, globals)).forceAllSolutions();
			// ExtType is read here after ExtendWithBinding may have reset it, so the order of the
			// steps above matters. The result is EvalPreserve applied to ExtType and TyperEnv.
			return env.lookupVariable(SymbolCatalog.EvalPreserve).apply(env.lookupVariable(SymbolCatalog.ExtType).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Second lookup for rule 3 when ExtType is null. It applies Bag to Args, CompleteName and
		/// ArgNameKey, takes the head of the result and matches it with MatchFunctorClause. Only
		/// the first solution frame is used: it is adjoined, and ExtType is set to
		/// GetExternalTypeCorrection of StringWord over the S1 and S2 segments captured from the
		/// string element. With no match, ExtType keeps its value and nil is returned.
		/// </summary>
		public Flowable ExtendWithBinding(Environment env, Globals globals)
		{
			Sexp matchresult = env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.ArgNameKey).crossCons(Compound.nil))), null, globals).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			// The assignment inside the test keeps the match stream for use in the branch below.
			if (!object.ReferenceEquals((stream = MatchFunctorClause(matchresult, cframe, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) stream.getHead());
				// S1 and S2 are both segment bindings; they are joined with crossAppend before
				// being passed to StringWord.
				return env.setVariable(SymbolCatalog.ExtType, env.lookupVariable(SymbolCatalog.GetExternalTypeCorrection).apply(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Entry to the match on the Bag result. It must be a functor expression headed by Bag, as
		/// checked by WfeHelper, and its argument list, the cdr past the head, goes to
		/// MatchClauseList. Anything else fails with the empty stream.
		/// </summary>
		public Flowable MatchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.Bag)), null) == false)
			{
				return MatchClauseList((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches the first Bag argument as a segment atom, then label 28 passes each resulting
		/// frame, with the remaining arguments, to MatchGoalList. An empty argument list fails.
		/// </summary>
		public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				// flatmap runs the continuation once per frame, so every way the segment matched
				// is carried forward. The remaining list, env and globals travel in the state
				// array in the order call reads them.
				return MatchSegmentAtom(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 28, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Second Bag argument: it must be a string atom matched by MatchStringAtom. Label 27 then
		/// requires exactly one argument left, checked by MatchSingleGoal.
		/// </summary>
		public Flowable MatchGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				return MatchStringAtom(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 27, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Last Bag argument: the list must hold exactly one element, which is bound to ArgNameKey
		/// and then tested with ResolveMatchResult. Zero elements, or two or more, fail.
		/// </summary>
		public Flowable MatchSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return ResolveMatchResult(BindCurrentTerm(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Filters a candidate frame by a test run in env adjoined with it. An empty test result
		/// drops the frame. A single result keeps the frame unless that result is Globals.FALSE. A
		/// stream of several results goes through label 26, which keeps the frame once for each
		/// non-FALSE value. So a frame survives as often as the test yields a non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				{
					Flowable stream = null;
					// The frame is adjoined only for the test; the value passed on is the frame
					// itself, not the environment.
					stream = TestEnvironmentHead(env.adjoin((Frame) matchresult), globals);
					if (object.ReferenceEquals(stream, KStream.theEmptyStream))
					{
						stream = KStream.theEmptyStream;
					}
					else if (stream.isSingletonStream())
					{
						// Compared by reference, so only the FALSE object itself rejects the
						// frame.
						if (!object.ReferenceEquals(stream, Globals.FALSE))
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
						
					}
					else
					{
						stream = stream.flatmap(new GenericInternalFunction(this, 26, new object[] { matchresult }) as InternalFunction);
					}
					
					return stream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Test used by ResolveMatchResult. It applies IsEqual to ArgNameKey, bound by
		/// BindCurrentTerm to the Bag's last argument, and AName, bound earlier by BindChainTerm
		/// inside the AmpArg form.
		/// </summary>
		public Flowable TestEnvironmentHead(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.ArgNameKey).crossCons(env.lookupVariable(SymbolCatalog.AName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds ArgNameKey to the frame and returns that frame as the match result; this step
		/// cannot fail.
		/// </summary>
		public Flowable BindCurrentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgNameKey, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A string atom is turned into its character list so the following steps can match it one
		/// character at a time; a non-string fails.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchCharSequence((((StringAtom) exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment search for S1. S1 is a SegmentAtom from iseg, the start of the characters, to
		/// the current position exp. As exp advances, setEnd extends that same object, so the S1
		/// already in cframe grows with it. At each position MatchDelimitedTail is tried. On the
		/// first success, that stream is returned interleaved with a GenericPromise (label 25),
		/// which restarts the search one element further on from frm, so longer S1 values come
		/// later. For characters c0 c1 followed by the fixed run, S1 first covers c0 c1.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// frm keeps the frame without S1, so the promise can rebuild the binding for a later
			// split point.
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchDelimitedTail(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 25, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At the end of the list this last try fails, since MatchDelimitedTail needs
			// characters.
			return MatchDelimitedTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires, in order, the character atoms ComAtomTable.CharAt, CharUpperP, CharLowerR,
		/// CharLowerO and CharLowerP right after S1. Any mismatch, or the list ending early, fails.
		/// The next character goes to MatchStepGoal, and for each frame it yields, label 24 hands
		/// the rest to MatchPrefixedGoal.
		/// </summary>
		public Flowable MatchDelimitedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharAt))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharUpperP))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharLowerR))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharLowerO))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharLowerP))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// A list that ends straight after the five fixed characters fails, since one more
			// character is required.
			if ((!object.ReferenceEquals(exp, Compound.nil)))
			{
				return MatchStepGoal(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 24, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the step character, requires CharLowerE, CharLowerT and CharUnderscore in order,
		/// then starts the S2 segment search at the character that follows.
		/// </summary>
		public Flowable MatchPrefixedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharLowerE))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharLowerT))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy split as MatchSegmentSequence, but for S2. Each position where MatchRemainder
		/// succeeds gives a result, and label 23 resumes one element later. So the first S2 ends
		/// just before the first CharDot, and later results end before later dots.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchRemainder(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 23, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The character after S2 must be CharDot; everything after it becomes S3.
		/// </summary>
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharDot))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the segment from exp to the end of the list. This always succeeds, and S3 is
		/// empty when the dot is the last character.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts one character as either CharUpperL or CharUpperS. The CharUpperL test runs now,
		/// and the CharUpperS test is deferred through a GenericPromise with label 22; the two
		/// results are interleaved. If neither character matches, no frame comes out.
		/// </summary>
		public Flowable MatchStepGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			stream = MatchCutSymbol(exp, cframe, env, globals);
			return stream.interleave(new GenericPromise(this, 22, new object [] { exp, frm, env, globals }));
		}
		
		/// <summary>
		/// Returns the frame unchanged only when exp equals CharUpperS; it binds nothing.
		/// </summary>
		public Flowable MatchAssertSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) ComAtomTable.CharUpperS))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame unchanged only when exp equals CharUpperL; it binds nothing.
		/// </summary>
		public Flowable MatchCutSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) ComAtomTable.CharUpperL))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The first Bag argument must be a SegmentAtom; its element list is searched by
		/// MatchSegmentChain.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSegmentValue((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentChain(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the segment's elements into a prefix bound as FirstArgs and a remainder. Only a
		/// one-element remainder passes MatchSingleElement, so the only success puts FirstArgs over
		/// all but the last element, and that last element must be an AmpArg form. Label 21 resumes
		/// the search at later positions.
		/// </summary>
		public Flowable MatchSegmentChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstArgs, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchSingleElement(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 21, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSingleElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element list, whose element must be an AmpArg form.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Checks that exp is a functor expression headed by AmpArg; its arguments, past the head,
		/// go to MatchGoalChain.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpArg)), null) == false)
			{
				return MatchHeadArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGoalChain(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the AmpArg arguments into Arg1, then one element bound as AName, then Arg2. At
		/// each split point MatchChainTail binds the next element as AName and keeps it only if
		/// IsString accepts it. Label 20 resumes at later split points, so each accepted argument
		/// yields its own frame. For arguments (a b c) where only b is accepted: Arg1 = (a), AName
		/// = b, Arg2 = (c).
		/// </summary>
		public Flowable MatchGoalChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg1, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchChainTail(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 20, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchChainTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element. It binds that element as AName, filters with
		/// ResolveChainResult, then label 19 binds everything after it to Arg2.
		/// </summary>
		public Flowable MatchChainTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				return ResolveChainResult(BindChainTerm(exp.car, cframe, env, globals), env, globals).flatmap((new GenericInternalFunction(this, 19, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds Arg2 to the segment from exp to the end of the list; this cannot fail.
		/// </summary>
		public Flowable BindChainSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindChainRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindChainRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg2, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as ResolveMatchResult, but the test is ResolveSimpleFact and label 18
		/// handles the case of several results.
		/// </summary>
		public Flowable ResolveChainResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				{
					Flowable stream = null;
					stream = ResolveSimpleFact(env.adjoin((Frame) matchresult), globals);
					if (object.ReferenceEquals(stream, KStream.theEmptyStream))
					{
						stream = KStream.theEmptyStream;
					}
					else if (stream.isSingletonStream())
					{
						if (!object.ReferenceEquals(stream, Globals.FALSE))
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
						
					}
					else
					{
						stream = stream.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }) as InternalFunction);
					}
					
					return stream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Applies IsString to AName, the element just bound by BindChainTerm.
		/// </summary>
		public Flowable ResolveSimpleFact(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.AName).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds the candidate element as AName; the frame is then passed to ResolveChainResult.
		/// </summary>
		public Flowable BindChainTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AName, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Argument match for rule 2, starting from PairFrame.nil. The first argument is split as a
		/// string around an underscore by ResolveGoalStep. Label 16 then requires exactly one more
		/// argument, bound as Args. An empty argument list fails.
		/// </summary>
		public Flowable ApplyQueryRules(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				return ResolveGoalStep(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 16, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Rule 2 needs exactly two arguments: after the string, the rest must be one element,
		/// which becomes Args.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Runs the character match on the string, then label 15 adds the whole string as SymbName
		/// to each resulting frame.
		/// </summary>
		public Flowable ResolveGoalStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			stream = MatchTermString(exp, cframe, env, globals);
			return stream.flatmap(new GenericInternalFunction(this, 15, new object [] { exp, env, globals }) as InternalFunction);
		}
		
		/// <summary>
		/// Binds SymbName to the original, unsplit argument.
		/// </summary>
		public Flowable BindTermValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A non-string first argument fails rule 2.
		/// </summary>
		public Flowable MatchTermString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchTermChars((((StringAtom) exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchTermChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTermSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the characters into CompName, an underscore, and MemberName. Every position is
		/// tried, but MatchTermRest succeeds only where the text after the underscore has no
		/// further underscore, so the split falls at the last one. For a_b_c, the try at _b_c fails
		/// because b_c holds an underscore, and the try at _c gives CompName = a_b and MemberName =
		/// c. A string without an underscore gives no frame, and a trailing underscore gives an
		/// empty MemberName.
		/// </summary>
		public Flowable MatchTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CompName, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchTermRest(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 14, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchTermRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at the split must be CharUnderscore; the characters after it are scanned as
		/// MemberName.
		/// </summary>
		public Flowable MatchTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp((Sexp) ComAtomTable.CharUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTermSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds MemberName to the characters after the underscore and walks them one by one with
		/// CheckTermPresence. A CharUnderscore stops the walk, and ReturnEmptyFrame then fails
		/// because characters remain. Reaching the end returns cframe, which holds MemberName. When
		/// one check yields several frames, label 13 continues the walk from the next character for
		/// each of them.
		/// </summary>
		public Flowable MatchTermSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame frm = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				// Checks use frm, the frame without MemberName; when a check gives a single frame,
				// it becomes the new frm.
				if (!object.ReferenceEquals((stream = CheckTermPresence(exp.car, frm, env, globals)), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (stream.isSingletonStream())
					{
						frm = (Frame) stream.getHead();
					}
					else
					{
						return stream.flatmap(new GenericInternalFunction(this, 13, new object [] { exp, iseg, env, globals }) as InternalFunction);
					}
				}
				else
				{
					return ReturnEmptyFrame(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ReturnEmptyFrame(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverse test: fails when CheckAtomEquality accepts exp, that is when the character is
		/// CharUnderscore, and returns the frame otherwise.
		/// </summary>
		public Flowable CheckTermPresence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(CheckAtomEquality(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only at the end of the list, so a MemberName walk that stopped early fails.
		/// </summary>
		public Flowable ReturnEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only for CharUnderscore; the frame comes back unchanged.
		/// </summary>
		public Flowable CheckAtomEquality(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) ComAtomTable.CharUnderscore))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 2. It defines IsEventHandler by evaluating TyperIsAnEventDecl on SymbName
		/// and Args in ExternalParentEnv, and CompId by evaluating GetComponentIdStr on SymbName in
		/// ParentEnv. When IsEventHandler is not FALSE, the result comes from ReduceBranchTrue.
		/// Otherwise the result is TyperImplementsClass on SymbName when TyperIsActivex or
		/// TyperIsInterfaceFromUserLibrary gives a non-FALSE value for CompId, and FALSE when
		/// neither does.
		/// </summary>
		public Flowable ReduceConditionalForm(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.IsEventHandler, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAnEventDecl).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.CompId, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetComponentIdStr).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			Flowable result;
			if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEventHandler).getHead(), Globals.FALSE))
			{
				result = ReduceBranchTrue(env, globals);
			}
			else
			{
				// The OR of the two CompId tests is built by flatmapping label 10 over this value;
				// only the head of that result decides the branch below.
				Flowable isActivex = env.lookupVariable(SymbolCatalog.TyperIsActivex).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(Compound.nil), null, globals);
				result = object.ReferenceEquals(isActivex.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }) as InternalFunction).getHead(), Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.TyperImplementsClass).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil), null, globals);
			}
			return result;
		}
		
		/// <summary>
		/// Event-handler branch of rule 2. TypeName comes from ExternalGetTypeName on the
		/// lower-case module name and CompId. LibName comes from evaluating GetLeftSide of
		/// TypeName's complete name in ExternalParentEnv. The result is non-FALSE when TypeName is
		/// null. Otherwise, through labels 12 and 11, it is
		/// ExternalIsClassDefinedInExternalComponent on TypeName when IsFromUserLibrary gives FALSE
		/// for LibName, and FALSE when it does not.
		/// </summary>
		public Flowable ReduceBranchTrue(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.TypeName, env.lookupVariable(SymbolCatalog.ExternalGetTypeName).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(env.lookupVariable(SymbolCatalog.CompId).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.LibName, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.ExternalGetTypeCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Each value of the null test goes to ReduceBoolArgument, which acts as the first step
			// of an OR.
			Flowable typeIsNull = env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals);
			return typeIsNull.flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }) as InternalFunction);
		}
		
		/// <summary>
		/// Label 12 continuation, one OR step. A symbolic value cannot be decided and throws
		/// UnknownErrorException. A non-FALSE value is returned as the answer. FALSE moves on to
		/// the library tests.
		/// </summary>
		public Flowable ReduceBoolArgument(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				Flowable notUserLibrary;
				// The IsFromUserLibrary test is negated here: a FALSE head gives TRUE.
				if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsFromUserLibrary).apply(env.lookupVariable(SymbolCatalog.LibName).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE))
				{
					notUserLibrary = Globals.FALSE;
				}
				else
				{
					notUserLibrary = Globals.TRUE;
				}
				// AND step: when LibName is from a user library the result is FALSE, and
				// ExternalIsClassDefinedInExternalComponent is not called.
				Flowable definedExternally = object.ReferenceEquals(notUserLibrary.getHead(), Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.ExternalIsClassDefinedInExternalComponent).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Compound.nil), null, globals);
				return definedExternally.flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }) as InternalFunction);
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Label 11 continuation and last step of the chain. It throws on a symbolic value and
		/// otherwise returns its constant argument, FALSE or not.
		/// </summary>
		public Flowable ReduceFalseGuard(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Label 10 continuation for the OR in ReduceConditionalForm. A symbolic value throws, and
		/// a non-FALSE TyperIsActivex value is kept. FALSE falls through to
		/// TyperIsInterfaceFromUserLibrary on CompId, whose values go to label 9.
		/// </summary>
		public Flowable ReduceGuardWithFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				Flowable fromUserLibrary = env.lookupVariable(SymbolCatalog.TyperIsInterfaceFromUserLibrary).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(Compound.nil), null, globals);
				return fromUserLibrary.flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }) as InternalFunction);
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Label 9, last step of that OR: a symbolic value throws, and any constant is returned as
		/// it is.
		/// </summary>
		public Flowable ReduceFalseOrSelf(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Argument match for rule 1: exactly two arguments. The first must be of type TString
		/// according to AMHelper.isType and is bound as SymbName; the second can be anything and is
		/// bound as Args. Another count, or a first argument of another type, fails with the empty
		/// stream.
		/// </summary>
		public Flowable MatchTwoArgumentForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			/* Bindings */
			if (exp.Length() == 2)
			{
				if(AM.isType(SymbolCatalog.TString, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 1: once the arguments match, the answer is always FALSE and the bindings
		/// are not consulted.
		/// </summary>
		public Flowable ReturnFalseConstant(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Argument match for rule 0. The first argument must equal Globals.TRUE and is bound as
		/// IsEvent. The second must be an Epair form with two arguments, giving SymbName and T.
		/// Label 7 then requires exactly one more argument, a SegmentAtom whose elements are
		/// searched for the declaration to rebuild.
		/// </summary>
		public Flowable MatchTrueGuard(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!exp.car.equalp((Sexp) Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsEvent, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 7, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0's third and last argument: the list must hold exactly one element.
		/// </summary>
		public Flowable MatchSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return MatchSegmentBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// That element must be a SegmentAtom; its element list is what MatchBodySegment searches.
		/// </summary>
		public Flowable MatchSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSegmentBodyList((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchSegmentBodyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds an AmpEventDecl element inside the segment. Prev is the prefix before the
		/// candidate, grown in place with setEnd. At each position MatchBodyElements tries the
		/// element, and the first success is interleaved with a promise (label 6) that resumes one
		/// element later, so each matching declaration gives a result, in order of position. For
		/// elements (x d y) where only d matches: Prev = (x) and, through label 5, Rest = (y).
		/// </summary>
		public Flowable MatchBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchBodyElements(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 6, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchBodyElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element. That element must pass MatchBodyFunctor, and label 5 binds
		/// the elements after it as Rest.
		/// </summary>
		public Flowable MatchBodyElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				return MatchBodyFunctor(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 5, new object [] { exp.cdr, env, globals }) as InternalFunction));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds Rest to everything after the matched declaration, possibly nothing; this cannot
		/// fail.
		/// </summary>
		public Flowable BindBodyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The candidate must be a functor expression headed by AmpEventDecl; its arguments go to
		/// MatchBodyChain.
		/// </summary>
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpEventDecl)), null) == false)
			{
				return MatchBodyArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBodyChain(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes a leading run of AmpRenamesTo forms, bound together as the IsRenames segment,
		/// then passes the rest to MatchBodyTail. The run ends at the first element that is not
		/// such a form, and it may be empty. Checks use frm, the frame without IsRenames. A
		/// single-frame result replaces frm, so an S bound by one AmpRenamesTo form is compared
		/// against the next. Several frames continue through label 4.
		/// </summary>
		public Flowable MatchBodyChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame frm = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = MatchBodyTerm(exp.car, frm, env, globals)), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (stream.isSingletonStream())
					{
						frm = (Frame) stream.getHead();
					}
					else
					{
						return stream.flatmap(new GenericInternalFunction(this, 4, new object [] { exp, iseg, env, globals }) as InternalFunction);
					}
				}
				else
				{
					// The failing element is not consumed; it starts the modifiers part.
					return MatchBodyTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchBodyTail(exp, cframe, env, globals);
		}
		
		public Flowable MatchBodyTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCallFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBodyOrderedChain(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// After the renames, consumes a leading run of elements that AMHelper.isType accepts as
		/// VbModifier, bound as Modifiers. The first other element goes on to MatchTypedPair. The
		/// run may be empty, and several frames from one check continue through label 3.
		/// </summary>
		public Flowable MatchBodyOrderedChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame frm = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = CheckTypeMatch(exp.car, frm, env, globals)), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (stream.isSingletonStream())
					{
						frm = (Frame) stream.getHead();
					}
					else
					{
						return stream.flatmap(new GenericInternalFunction(this, 3, new object [] { exp, iseg, env, globals }) as InternalFunction);
					}
				}
				else
				{
					return MatchTypedPair(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTypedPair(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes the frame through unchanged when exp has type VbModifier, and fails otherwise.
		/// </summary>
		public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AM.isType(SymbolCatalog.VbModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reads the tail of the declaration. The next element is bound as Type, and the one after
		/// must be equalp to SymbName. Then exactly one element must remain, and it must be an
		/// AmpArgList form. With SymbName n, the tail (T1 n (AmpArgList a b)) binds Type = T1 and
		/// Args = (a b); with SymbName m, it fails.
		/// </summary>
		public Flowable MatchTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Type, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// SymbName reaches this frame from MatchLeadingArguments, passed down through label 7.
			if (!object.ReferenceEquals(exp, Compound.nil) && cframe.getBinding(SymbolCatalog.SymbName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return MatchTypedFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The last element must be an AmpArgList functor expression; its arguments become Args.
		/// </summary>
		public Flowable MatchTypedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpArgList)), null) == false)
			{
				return MatchTypedArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchTypedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTypedChain(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Args to all AmpArgList arguments as one segment; this cannot fail.
		/// </summary>
		public Flowable MatchTypedChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The element must be an AmpRenamesTo form; its arguments are then matched against the S
		/// binding.
		/// </summary>
		public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpRenamesTo)), null) == false)
			{
				return MatchCallArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The first AmpRenamesTo in a run binds S to its arguments. When S is already bound, the
		/// arguments must repeat that segment exactly.
		/// </summary>
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(cframe.getValue(SymbolCatalog.S), null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchCallSegment(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds S and lets its end grow. CheckEmptyTail passes only at the end of the list, so the
		/// result comes from the call after the loop, with S over every argument. An empty list
		/// gives an empty S.
		/// </summary>
		public Flowable MatchCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frm = cframe;
			Flowable stream = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((stream = CheckEmptyTail(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					return stream.interleave(new GenericPromise(this, 2, new object [] { exp, iseg, frm, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return CheckEmptyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp element by element, with equalp, against the segment already bound to S,
		/// from its start to its end, then requires exp to end there too. With S bound to (a b), it
		/// accepts (a b) and rejects (a), (a c) and (a b c).
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp bound = cframe.getBinding(SymbolCatalog.S).firstValue();
			if (bound is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom) bound;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				// A binding of S that is not a segment throws, instead of failing the match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (!object.ReferenceEquals(start, end))
			{
				if (object.ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(start.car))
				{
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the frame only when the list is used up.
		/// </summary>
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the frame only when the list is used up; an empty argument list therefore
		/// gives an empty S.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0's second argument must be a functor expression headed by Epair.
		/// </summary>
		public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.Epair)), null) == false)
			{
				return MatchLeadingArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The Epair form must have exactly two arguments: the first is bound as SymbName, the
		/// second as T.
		/// </summary>
		public Flowable MatchLeadingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 0. It sets IsATypeChanged to FALSE, ArgNames and PrevMsgs to Segment
		/// applied to no arguments, ChangedArgs to Args, and SolvedArgs through
		/// MUtils.theexecuting. It then computes IsExposedEvent and ImplementsExtInterface.
		/// EvaluateSuccessTerm runs only when no external interface is implemented and either
		/// TyperIsSharedModule gives FALSE or Modifiers includes AmpPrivate. If IsATypeChanged then
		/// holds a non-FALSE value, RunSecondaryRules records the change.
		/// </summary>
		public Flowable RunQueryEnvironment(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.IsATypeChanged, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SolvedArgs, MUtils.theexecuting(new Compound((Sexp) SymbolCatalog.Dynamic, new Compound((Sexp) SymbolCatalog.Args, new Compound((Sexp) SymbolCatalog.GivenArgs, Compound.nil))), env.lookupVariable(SymbolCatalog.T)))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.Args))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.IsExposedEvent, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsExposedType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ImplementsExtInterface, env.lookupVariable(SymbolCatalog.ImplementsExternalInterface).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// notImplementing is the negation of the head of ImplementsExtInterface.
			Flowable notImplementing;
			if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.ImplementsExtInterface).getHead(), Globals.FALSE))
			{
				notImplementing = Globals.FALSE;
			}
			else
			{
				notImplementing = Globals.TRUE;
			}
			// shouldCorrect is an AND. It is FALSE when an external interface is implemented.
			// Otherwise it is the not-shared test, with the private-modifier test as its OR
			// fallback through labels 1 and 0.
			Flowable shouldCorrect;
			if (!object.ReferenceEquals(notImplementing.getHead(), Globals.FALSE))
			{
				Flowable notShared;
				if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE))
				{
					notShared = Globals.FALSE;
				}
				else
				{
					notShared = Globals.TRUE;
				}
				shouldCorrect = notShared.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }) as InternalFunction);
			}
			else
			{
				shouldCorrect = Globals.FALSE;
			}
			(object.ReferenceEquals(shouldCorrect.getHead(), Globals.FALSE) ? Globals.TRUE : EvaluateSuccessTerm(env, globals)).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsATypeChanged).getHead(), Globals.FALSE) ? Globals.TRUE : RunSecondaryRules(env, globals)).forceAllSolutions();
			// Returns a Segment of Prev, PrevMsgs, a new AmpEventDecl form and Rest. The new form
			// keeps IsRenames, Modifiers, Type and SymbName from the match, and wraps ChangedArgs
			// in AmpArgList; EvaluateSuccessTerm may have replaced ChangedArgs. Segment variables
			// are joined with crossAppend and single values with crossCons.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.PrevMsgs).crossAppend(env.lookupVariable(SymbolCatalog.AmpEventDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.AmpArgList).apply(env.lookupVariable(SymbolCatalog.ChangedArgs).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Records a changed declaration under two names. The first is CurrentModuleNameLower,
		/// DotSeparator and SymbName; the second uses EventsPrefix in place of DotSeparator. For
		/// each name it calls PpinfoAddChangedTypeInTypeCorrectorInfo with Type and its
		/// TyperQualifyType form, PpinfoAddChangedArgsInTypeCorrectorInfo with Args and
		/// ChangedArgs, and PpinfoPutType with an AmpFunType of the qualified type and ChangedArgs,
		/// plus Type. The result is that of the last PpinfoPutType call.
		/// </summary>
		public Flowable RunSecondaryRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ElementCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// Each call is forced at once so that its record is made before ElementCompleteName
			// changes.
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedTypeInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// From here on, ElementCompleteName holds the EventsPrefix form, and the next three
			// calls repeat the ones above under it.
			env.setVariable(SymbolCatalog.ElementCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp) ComAtomTable.EventsPrefix).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedTypeInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Label 1 continuation, the OR inside shouldCorrect. A symbolic value throws, and a
		/// non-FALSE not-shared value is the answer. FALSE falls back to SegmentIncludes of
		/// AmpPrivate() in Modifiers, whose values go to label 0.
		/// </summary>
		public Flowable ReduceQueryResult(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				Flowable includesPrivate = env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(Compound.nil)), null, globals);
				return includesPrivate.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }) as InternalFunction);
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Label 0, last step: a symbolic value throws, and constants pass through unchanged.
		/// </summary>
		public Flowable ReduceQueryConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		/// <summary>
		/// Runs ChangeArgumentDecls with Args, IsATypeChanged, PrevMsgs, FALSE, SolvedArgs,
		/// SymbName, the AmpEventDecl symbol and IsExposedEvent, and takes the head of its result.
		/// If that head is a Bag of exactly four values, they are adjoined and copied by
		/// CommitBindings; otherwise nothing changes and nil is returned. RunQueryEnvironment reads
		/// IsATypeChanged afterwards to decide on RunSecondaryRules.
		/// </summary>
		public Flowable EvaluateSuccessTerm(Environment env, Globals globals)
		{
			// AmpEventDecl is passed as the symbol itself, while the other arguments are looked up
			// in env.
			Sexp matchresult = env.lookupVariable(SymbolCatalog.ChangeArgumentDecls).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.IsATypeChanged).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Sexp) SymbolCatalog.AmpEventDecl).crossCons(env.lookupVariable(SymbolCatalog.IsExposedEvent).crossCons(Compound.nil)))))))), null, globals).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			if (!object.ReferenceEquals((stream = MatchSuccessPattern(matchresult, cframe, env, globals)), KStream.theEmptyStream))
			{
				// Only the first frame of the match is used.
				env = env.adjoin((Frame) stream.getHead());
				return CommitBindings(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Copies the four results into ChangedArgs, IsATypeChanged, ArgNames and PrevMsgs. The
		/// first three updates are forced here; the last setVariable is returned and forced by
		/// RunQueryEnvironment.
		/// </summary>
		public Flowable CommitBindings(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.ChangedArgsRes)).forceAllSolutions();
			env.setVariable(SymbolCatalog.IsATypeChanged, env.lookupVariable(SymbolCatalog.ATypeChangedRes)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.ArgNamesRes)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.PrevMsgsRes));
		}
		
		/// <summary>
		/// The ChangeArgumentDecls result must be a functor expression headed by Bag.
		/// </summary>
		public Flowable MatchSuccessPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object.ReferenceEquals((exp = WFE.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.Bag)), null) == false))
			{
				return BindSuccessArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Needs exactly four Bag values, bound in order as ChangedArgsRes, ATypeChangedRes,
		/// ArgNamesRes and PrevMsgsRes; any other count fails.
		/// </summary>
		public Flowable BindSuccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ChangedArgsRes, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ATypeChangedRes, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgNamesRes, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevMsgsRes, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in
		/// this class. Each label belongs to one creation site and expects the state array in the
		/// order written there. flatmap labels get the current frame or value as arg. Promise
		/// labels ignore arg: 22 runs the deferred CharUpperS test, and 25, 23, 21, 20, 14, 6 and 2
		/// restart a split one element later from the cdr of the saved position. A label outside
		/// 0–28 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 28:
					result = MatchGoalList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 27:
					result = MatchSingleGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 26:
					// Labels 26 and 18 keep the saved frame once for each non-FALSE test value and
					// drop it on FALSE.
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable) state[0];
					break;
				case 25:
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 24:
					result = MatchPrefixedGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 23:
					result = MatchTailSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 22:
					result = MatchAssertSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 21:
					result = MatchSegmentChain(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 20:
					result = MatchGoalChain(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 19:
					result = BindChainSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 18:
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable) state[0];
					break;
				case 17:
					// Labels 17 and 8 adjoin the head of arg to the closure's own env, store it in
					// the static InternalFunction.addjoinresult, then run the rule body there.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReduceConditionalForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 16:
					result = BindSingleTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					result = BindTermValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 14:
					result = MatchTermSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13:
					result = MatchTermSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 12:
					result = ReduceBoolArgument(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 11:
					result = ReduceFalseGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 10:
					result = ReduceGuardWithFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 9:
					result = ReduceFalseOrSelf(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunQueryEnvironment(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7:
					result = MatchSingleBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					result = MatchBodySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					result = BindBodyRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = MatchBodyChain((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					result = MatchBodyOrderedChain((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					result = MatchCallSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 1:
					result = ReduceQueryResult(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 0:
					result = ReduceQueryConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the rule that apply runs, 0 to 3; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the base env are kept.
		/// </summary>
		public RuleMatcherClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Entry point for a call with args. The rule for closureid matches args into bindings, and
		/// on a match the body runs in env adjoined with the first frame. For rules 2 and 0 with
		/// exp equal to SymbolCatalog.CallXOperator, labels 17 and 8 run the body once per frame
		/// instead. With no match, CallXOperator gets the empty stream, a SymbolAtom exp is
		/// returned as is, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			// An id outside 0–3 matches no case, so bindings and result stay null and null is
			// returned.
			switch (closureid)
			{
				case 3:
					bindings = BindTripleFrame(args, env, globals);
					if (!object.ReferenceEquals(bindings, KStream.theEmptyStream))
					{
						result = EvaluateTripleRule(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = ApplyQueryRules(args, env, globals);
					if (!object.ReferenceEquals(bindings, KStream.theEmptyStream))
					{
						if (!object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
						{
							result = ReduceConditionalForm(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }) as InternalFunction);
						}
					}
					break;
				case 1:
					bindings = MatchTwoArgumentForm(args, env, globals);
					if (!object.ReferenceEquals(bindings, KStream.theEmptyStream))
					{
						result = ReturnFalseConstant(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = MatchTrueGuard(args, env, globals);
					if (!object.ReferenceEquals(bindings, KStream.theEmptyStream))
					{
						if (!object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
						{
							result = RunQueryEnvironment(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }) as InternalFunction);
						}
					}
					break;
			}
			if (object.ReferenceEquals(bindings, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies the closure onto another environment, keeping closureid so the copy runs the same
		/// rule.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleMatcherClosure(closureid, env, null);
		}
	}
}
