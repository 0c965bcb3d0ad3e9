/*
 * Pattern-matching and evaluation steps over s-expressions that read and write variables in a
 * shared Environment and pass results as lazy Flowable streams. Each matcher either returns a
 * Frame holding its new bindings or returns KStream.theEmptyStream to signal failure, and callers
 * compare against that value by reference. MatchSegmentTail splits a list into a prefix bound as
 * Bef, then MatchSequenceBody takes a leading run of matching items as ClassImpls and leaves the
 * remainder as Rest. When a step yields more than one result, work continues through
 * GenericPromise or GenericInternalFunction, built with this object, a numeric code and the step's
 * arguments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class ClosureAtomOfId: ClosureAtom    {
		/// <summary>
		/// Binds Rest to the segment running from exp to the end of the list and returns the
		/// extended frame; it never fails.
		/// </summary>
		public Flowable BindSegment( 
			Compound exp,  
			Compound iseg,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			cframe = cframe.addBinding(
				new Binding(MigrationSymbols.Rest,
					new SegmentAtom(
						exp,
						
						Compound.nil)));
			return cframe;
		}

		public Flowable ExecuteSequence( 
			Environment env,  
			Globals globals) 
		{
			// Declarations becomes the result of applying Segment to the Bef and Rest bindings
			// appended in that order. forceAllSolutions runs that assignment before MatchHead
			// reads Declarations.
			env.setVariable(MigrationSymbols.Declarations, 
				env.lookupVariable(MigrationSymbols.Segment).apply(
					env.lookupVariable(MigrationSymbols.Bef).crossAppend(
						env.lookupVariable(MigrationSymbols.Rest).crossAppend(
							
							Compound.nil)),
					
					null,
					globals)).forceAllSolutions();
			// MatchHead may replace ClassImpls and Declarations, so it is forced before the final
			// expression reads ClassImpls.
			this.MatchHead(env, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Segment).apply(
				env.lookupVariable(MigrationSymbols.ResultArrow).apply(
					env.lookupVariable(MigrationSymbols.ClassImpls).crossCons(
						
						Compound.nil),
					
					null,
					globals).crossAppend(
					
					Compound.nil),
				
				null,
				globals);
		}

		public Flowable MatchHead( 
			Environment env,  
			Globals globals) 
		{
			// Passes the pair built by Epair from ClassImpls and Declarations to
			// LookForMoreImplementsOnDeclarations and keeps only the first result of the stream.
			Sexp head = env.lookupVariable(MigrationSymbols.LookForMoreImplementsOnDeclarations).apply(
				env.lookupVariable(MigrationSymbols.Epair).apply(
					env.lookupVariable(MigrationSymbols.ClassImpls).crossCons(
						env.lookupVariable(MigrationSymbols.Declarations).crossCons(
							
							Compound.nil)),
					
					null,
					globals).crossCons(
					
					Compound.nil),
				
				null,
				globals).getHead();
			Flowable lfa = null;
			Frame leftFrame = PairFrame.nil;
			// The head must have the form (Epair x y). If it does not, nothing is rebound and nil
			// is returned.
			if ((lfa = MatchFunctorArguments( 
				(Sexp)head, 
				leftFrame, 
				env, 
				globals)) != KStream.theEmptyStream)
			{
				// The matched frame holds NewClassImpls and NewDeclarations, which BindNextPair
				// reads through this adjoined environment.
				env = env.adjoin(
					(Frame)lfa.getHead());
				return this.BindNextPair(env, globals);
			}
			lfa = PairFrame.nil;
			return Compound.nil;
		}

		public Flowable BindNextPair( 
			Environment env,  
			Globals globals) 
		{
			// Copies the matched pair back into the shared variables, ClassImpls first, then
			// Declarations, whose assignment stream is returned.
			env.setVariable(MigrationSymbols.ClassImpls, 
				env.lookupVariable(MigrationSymbols.NewClassImpls)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.Declarations, 
				env.lookupVariable(MigrationSymbols.NewDeclarations));
		}

		public Flowable MatchFunctorArguments( 
			Sexp exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// Returns the empty stream unless exp has Epair as its functor, in which case only the
			// argument list (the cdr) is matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(
				(Sexp)exp,
				(Sexp)MigrationSymbols.Epair)) != null)
			{
				return this.BindTwoArguments(
					((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments( 
			Compound exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// Exactly two arguments are required. For (a b), NewClassImpls is bound to a and
			// NewDeclarations to b; a list of one or three items fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(
					new Binding(MigrationSymbols.NewClassImpls,
						exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
					new Binding(MigrationSymbols.NewDeclarations,
						exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentValue( 
			Sexp exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// Only a SegmentAtom can match; its list value is matched from its first element.
			if (exp is SegmentAtom)
			{
				return this.MatchSegment(
					((Sexp)((SegmentAtom)(exp)))
						.segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegment( 
			Compound exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			return this.MatchSegmentTail(
				exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegmentTail( 
			Compound exp,  
			Compound iseg,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			Flowable lfa = null;
			Frame originalFrame = cframe;
			// Bef starts as an empty prefix, beginning and ending at the same cell, and is widened
			// by one element each time the loop advances.
			SegmentAtom sa = 
				new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
				new Binding(MigrationSymbols.Bef, sa));
			while (exp != 
				Compound.nil)
			{
				// The first suffix that matches returns at once. Later split points are left to
				// the promise, which receives the original frame without Bef, and are interleaved
				// with this result.
				if ((lfa = this.MatchSequence(
					exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return lfa.interleave(
						new GenericPromise(
							this, 55, new Object[]{exp, iseg, originalFrame, env, globals}));
				}
				exp = exp.cdr;
				// For (a b c), the suffixes tried are (a b c), (b c) and (c), with Bef ending at
				// a, b and c in turn.
				sa.setEnd(exp);
			}
			// After the loop the empty suffix is tried too, with the whole list as prefix.
			return this.MatchSequence(
				exp, cframe, env, globals);
		}

		public Flowable MatchSequence( 
			Compound exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			return this.MatchSequenceBody(
				exp, exp, cframe, env, globals);
		}

		public Flowable MatchSequenceBody( 
			Compound exp,  
			Compound iseg,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			Flowable lfa = null;
			// Items are matched against currentFrame, which lacks the ClassImpls binding; cframe,
			// which has it, is the frame passed to MatchRest.
			Frame currentFrame = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, 
				exp);
			cframe = cframe.addBinding(
				new Binding(MigrationSymbols.ClassImpls, sa));
			while (exp != Compound.nil)
			{
				// The run ends at the first item that fails to match. That item and everything
				// after it go to MatchRest as the remainder.
				if ((lfa = this.MatchItem(
					exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result lets the loop continue in this frame. Several results hand
					// the rest of the list to a GenericInternalFunction applied to each one.
					if (lfa.isSingletonStream())
					{
						currentFrame = (Frame)(lfa.getHead());
					}
					else
					{
						return lfa.flatmap(
							new GenericInternalFunction(this, 54, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.MatchRest(
						exp, cframe, env, globals);
				}
				// ClassImpls now ends just before the next unmatched item.
				sa.setEnd(exp);
			}
			return this.MatchRest(
				exp, cframe, env, globals);
		}

		public Flowable MatchItem( 
			Sexp exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// An item matches only if CheckOrBindValue accepts it and the test in ResolveMatch
			// then holds for the resulting frame.
			return this.ResolveMatch(
				this.CheckOrBindValue(
					exp, cframe, env, globals), env, globals);
		}

		public Flowable MatchRest( 
			Compound exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			return this.BindRemainder(
				exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainder( 
			Compound exp,  
			Compound iseg,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{			
			// Rest covers everything from exp to the end of the list; for an empty exp it is an
			// empty segment.
			return cframe = cframe.addBinding(
				new Binding(MigrationSymbols.Rest,
					new SegmentAtom(
						exp,
						
						Compound.nil)));
		}

		public Flowable ResolveMatch( 
			Flowable matchresult,  
			Environment env,  
			Globals globals) 
		{
			// A failed binding step fails here as well, without running the test.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable lfa = null;
			lfa = this.ResolveBindings(
				env.adjoin((Frame)matchresult), globals);
			if (lfa == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// A single TRUE keeps the frame and a single FALSE rejects it. A stream of several
			// answers is mapped by a GenericInternalFunction that carries the frame.
			if (lfa.isSingletonStream())
			{
				if (lfa != Globals.FALSE)
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return lfa.flatmap(
				new GenericInternalFunction(this, 53, new Object[]{matchresult}));
		}

		public Flowable ResolveBindings( 
			Environment env,  
			Globals globals) 
		{
			return this.TestHeadMatch(env, globals);
		}

		public Flowable CheckOrBindValue( 
			Sexp exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// The first item binds ImplementsElem. Every later item in the same frame must be
			// equalp to that first value, so only a run of equal items is accepted.
			if (cframe.getValue(MigrationSymbols.ImplementsElem) != null)
			{
				if (!cframe.getBinding(MigrationSymbols.ImplementsElem).firstValue().equalp(
					exp))
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				cframe = cframe.addBinding(
					new Binding(MigrationSymbols.ImplementsElem,
						exp));
			}
			return cframe;
		}

		public Flowable TestHeadMatch( 
			Environment env,  
			Globals globals) 
		{
			// The item passes when ImplementsElem has ImplementsKeyword as its functor. Any other
			// shape gives FALSE rather than the empty stream.
			Sexp head = env.lookupVariable(MigrationSymbols.ImplementsElem).getHead();
			Flowable lfa = null;
			Frame leftFrame = PairFrame.nil;
			if ((lfa = this.MatchHeadFunctor( 
				head, 
				leftFrame, 
				env, 
				globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			lfa = PairFrame.nil;
			return Globals.FALSE;
		}

		public Flowable MatchHeadFunctor( 
			Sexp exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(
				(Sexp)exp,
				(Sexp)MigrationSymbols.ImplementsKeyword)) != null)
			{
				return this.MatchHeadArguments(
					((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchHeadArguments( 
			Compound exp,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			// Any number of arguments is accepted, so this step never fails.
			return this.BindHeadRest(
				exp, exp, cframe, env, globals);
		}

		public Flowable BindHeadRest( 
			Compound exp,  
			Compound iseg,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{			
			return cframe = cframe.addBinding(
				new Binding(MigrationSymbols.Rest,
					new SegmentAtom(
						exp,
						
						Compound.nil)));
		}

		public Flowable MatchSingleElement( 
			Compound exp,  
			Environment env,  
			Globals globals) 
		{
			Frame result = PairFrame.nil;
			// Succeeds only for a list of exactly one element and binds Stat to it. Nil and lists
			// of two or more fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(
					new Binding(MigrationSymbols.Stat,
						exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSingleCheck( 
			Environment env,  
			Globals globals) 
		{
			return this.DefineCheckResult(
				env, globals);
		}

		public Flowable DefineCheckResult( 
			Environment env,  
			Globals globals) 
		{
			((Sexp)env.defineVariable(MigrationSymbols.Result, 
				env.lookupVariable(MigrationSymbols.ResultArrow).apply(
					env.lookupVariable(MigrationSymbols.Stat).crossCons(
						env.lookupVariable(MigrationSymbols.Name).crossCons(
							
							Compound.nil)),
					
					null,
					globals))).forceAllSolutions();
			((env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead() == Globals.FALSE ? Globals.TRUE :
				MUtils.the_sexecuting(MigrationSymbols.AdvanceFile, env.lookupVariable(MigrationSymbols.AdvanceControl)).apply(
					
					Compound.nil,
					
					null,
					globals)))
				.forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Result);
		}

		public Flowable EvaluateConditionalBranch( 
			Environment env,  
			Globals globals) 
		{
			// Temp is set on a new Environment built around env, not on env itself.
			env = new Environment(env);
			env.setVariable(MigrationSymbols.Temp, 
				(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead() == Globals.FALSE ? 
					Compound.nil :
					this.ResolveOperatorPair(env, globals))).forceAllSolutions();
			// A non-null Temp is returned as is. A null Temp, which includes any case where
			// IsTypeAForm is FALSE, gives the ResultArrow of ObjectType.
			return env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Temp).crossCons(
				
				Compound.nil),
				
				null,
				globals).getHead() == 
				Globals.FALSE ? 
				env.lookupVariable(MigrationSymbols.Temp) :
				env.lookupVariable(MigrationSymbols.ResultArrow).apply(
					env.lookupVariable(MigrationSymbols.ObjectType).crossCons(
						
						Compound.nil),
					
					null,
					globals);
		}

		public Flowable ResolveOperatorPair( 
			Environment env,  
			Globals globals) 
		{
			// Only the first result of GetClassParent for the current module is examined.
			Sexp head = env.lookupVariable(MigrationSymbols.GetClassParent).apply(
				env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(
					
					Compound.nil),
				
				null,
				globals).getHead();
			Flowable lfa = null;
			Frame leftFrame = PairFrame.nil;
			// A nil parent ends with nil. Any other value is bound to TargetParent and passed to
			// ConstructorKeyword.
			if ((lfa = this.CheckEndOfList( 
				head, 
				PairFrame.nil, 
				env, 
				globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			if ((lfa = this.BindOperand( 
				head, 
				PairFrame.nil, 
				env, 
				globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(
					(Frame)lfa.getHead());
				return env.lookupVariable(MigrationSymbols.ConstructorKeyword).apply(env.lookupVariable(MigrationSymbols.TargetParent).crossCons(
					
					Compound.nil),
					
					null,
					globals);
			}
			throw new OutOfTheLanguageException(SExpressionAtoms.MatchCaseText);
		}

		public Flowable BindOperand( 
			Sexp expr,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			cframe = cframe.addBinding(
				new Binding(MigrationSymbols.TargetParent,
					expr));
			return cframe;
		}

		public Flowable CheckEndOfList( 
			Sexp expr,  
			Frame cframe,  
			Environment env,  
			Globals globals) 
		{
			if (!(expr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ReduceCondition( 
			Sexp arg,  
			Environment env,  
			Globals globals) 
		{
			// A symbolic argument cannot be reduced and raises an error before any comparison.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException(
					"Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				// For FALSE, MainModuleName and NewName are compared with IsEqual. Each result of
				// that comparison is passed to a GenericInternalFunction; any other non-symbolic
				// value is returned unchanged.
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.MainModuleName).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(
						
						Compound.nil)),
					
					null,
					globals).flatmap(
					new GenericInternalFunction(this, 51, new Object[]{env, globals}));
			}
			return arg;
		}

		public Flowable ReduceConstantCondition( 
			Sexp arg,  
			Environment env,  
			Globals globals) 
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException(
					"Condition not reducible to constant");
			}
			// Like ReduceCondition, except that FALSE is returned as FALSE without any further
			// comparison.
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
	}
}
