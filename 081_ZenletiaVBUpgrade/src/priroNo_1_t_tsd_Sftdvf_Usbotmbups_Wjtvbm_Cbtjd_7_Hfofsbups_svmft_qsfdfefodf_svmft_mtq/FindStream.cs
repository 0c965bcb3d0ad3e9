/*
 * Rewrites a call's argument list so that an assignment expression appearing among the arguments
 * is wrapped in the parenthesis operator. There are four variants of this rewrite, one for each of
 * four operators: conditional, or, or-else and and. The closureid field picks the variant, and
 * each variant has its own copy of the same chain of Match, Bind and Is methods. Matching builds a
 * lazy stream of frames. The frames bind S1 to the arguments before the assignment, Func2 to the
 * assignment operator, S3 to the operands of the assignment and S2 to the arguments after it. A
 * Build method then looks those names up in the closure environment adjoined with a frame and
 * reassembles the call. Steps that must run later are posted as promises or internal functions
 * carrying an integer label and a captured state array, and the call method dispatches on that
 * label to resume the right step.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Closure atom whose apply both matches and rebuilds. Each rule owns a block of fourteen
	/// labels in call: conditional uses 0 to 13, or uses 14 to 27, or-else uses 28 to 41 and and
	/// uses 42 to 55.
	/// </summary>
	[System.Serializable]
	public class FindStream:ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0 is conditional, 1 is or, 2 is or-else and 3 is and. Any
		/// other value matches nothing, and apply then returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but not stored; apply and call receive globals
		/// separately as arguments or as captured state.
		/// </summary>
		public FindStream(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the chosen rule and returns the rebuilt call. When exp is
		/// CallXOperator it returns a stream of rebuilt calls, one per match. Otherwise it rebuilds
		/// only from the first match, and when nothing matches it falls back to returning exp or
		/// throwing.
		/// </summary>
		public override Flowable  apply (Compound  args, Flowable  exp, Globals  globals)
		{
			// Stays null when matching fails, so the block after the switch must supply the result
			// in that case.
			Flowable  result = null;
			Flowable  matches = null;
			// Only values 0 to 3 are handled; any other closureid leaves matches null, which is
			// not theEmptyStream, so the fallback below is skipped as well.
			switch (closureid)
			{
				// The and rule: the rebuild is done by BuildAnd, and deferred steps use labels 42
				// to 55.
				case 3: 
				{
					// Matching always starts from an empty PairFrame, so the only bindings in a
					// result frame are S1, S2, S3 and Func2.
					matches = MatchAndArguments(args, this.env, globals);
					// Compared by reference against the shared empty-stream instance; every
					// failing path in the matchers returns exactly that instance.
					if ( matches != KStream.theEmptyStream )
					{
						// Any exp other than CallXOperator asks for a single rewrite, so only the
						// head frame is used and the remaining matches are never forced.
						if ( exp != ( Symbols.CallXOperator ))
						{
							// Adjoining the frame to the closure environment lets BuildAnd look up
							// S1, S2, S3 and Func2 together with operator names such as
							// AndOperator, which the frame does not hold.
							result = BuildAnd((( Environment ) this.env ).adjoin((Frame) matches.getHead() ), globals);
						}
						else
						{
							// Label 55 adjoins each match's head frame and runs BuildAnd, so the
							// result is a flattened stream of rebuilt calls, one per way the
							// arguments can match.
							result = matches.flatmap((( InternalFunction ) new GenericInternalFunction( this, 55, globals ))) ;
						}
					}
					
					break;
				}
				
				// The or-else rule: the same shape as the and rule, rebuilt by BuildOrElse, with
				// label 41 doing the per-match rebuild.
				case 2: 
				{
					matches = MatchOrElseArguments(args, this.env, globals);
					if ( matches != KStream.theEmptyStream )
					{
						if ( exp != ( Symbols.CallXOperator ))
						{
							// Only the first frame is used here, which is the match with the
							// shortest S1 prefix.
							result = BuildOrElse((( Environment ) this.env ).adjoin((Frame) matches.getHead() ), globals);
						}
						else
						{
							// Label 41 rebuilds every match with BuildOrElse and flattens the
							// results into one stream.
							result = matches.flatmap((( InternalFunction ) new GenericInternalFunction( this, 41, globals ))) ;
						}
					}
					
					break;
				}
				
				// The or rule: it matches with MatchOrArguments and rebuilds with BuildOr; label
				// 27 is the per-match rebuild.
				case 1: 
				{
					matches = MatchOrArguments(args, this.env, globals);
					if ( matches != KStream.theEmptyStream )
					{
						if ( exp != ( Symbols.CallXOperator ))
						{
							// For example, for an argument list a, b, (= x 1), c where a and b
							// yield no match, the head frame has S1 = a b, Func2 = the = operator,
							// S3 = x 1 and S2 = c.
							result = BuildOr((( Environment ) this.env ).adjoin((Frame) matches.getHead() ), globals);
						}
						else
						{
							// Label 27 rebuilds with BuildOr for each frame in matches.
							result = matches.flatmap((( InternalFunction ) new GenericInternalFunction( this, 27, globals ))) ;
						}
					}
					
					break;
				}
				
				// The conditional rule: the matchers are Match/IsConditional and the deferred
				// labels are 0 to 13.
				case 0: 
				{
					matches = MatchConditionalArguments(args, this.env, globals);
					if ( matches != KStream.theEmptyStream )
					{
						if ( exp != ( Symbols.CallXOperator ))
						{
							// The first match is rebuilt through BuildConditional against the
							// adjoined environment.
							result = BuildConditional((( Environment ) this.env ).adjoin((Frame) matches.getHead() ), globals);
						}
						else
						{
							// Label 13 runs BuildConditional once per matching frame.
							result = matches.flatmap((( InternalFunction ) new GenericInternalFunction( this, 13, globals ))) ;
						}
					}
					
					break;
				}
				
			}
			
			// Reached only when a handled closureid found no assignment argument.
			if ( matches == KStream.theEmptyStream )
			{
				// In stream mode, no match is reported as an empty result stream rather than as an
				// error.
				if ( exp == ( Symbols.CallXOperator ))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// In single mode, a symbol exp is returned unchanged, so the caller gets its
					// own expression back when there is nothing to rewrite.
					if ( exp is SymbolAtom )
					{
						result = exp;
					}
					else
					{
						// Any other non-symbol exp with no match is outside what this rule
						// accepts, and this is the only throwing path in apply.
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}

			// A null result is returned only when closureid is outside 0 to 3.
			return result;
		}
		/// <summary>
		/// Starts the and-rule search with the whole argument list as both the scan position and
		/// the start of the S1 segment.
		/// </summary>
		public Flowable  MatchAndArguments (Compound  exp, Environment  env, Globals  globals)
		{
			Frame  cframe = PairFrame.nil;
			return MatchAndPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks exp left to right. At each position, iseg up to exp is the candidate S1 prefix and
		/// the element at exp is tried as the assignment. The first position that matches returns
		/// its frames, followed lazily by matches at later positions.
		/// </summary>
		public Flowable  MatchAndPrefix (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			// Keeps the frame without the S1 binding, so that the deferred continuation builds its
			// own S1 instead of inheriting this one.
			Frame  rframe = cframe;
			Flowable  matches = null;
			// One segment atom is reused across the loop and widened in place; the loop returns as
			// soon as it is captured in a non-empty match, so later widening never changes an
			// emitted frame.
			SegmentAtom  segmentAtom = new SegmentAtom(iseg, exp);
			// Binding S1 before the scan means every frame coming out of MatchAndOperand already
			// carries the prefix.
			cframe = cframe.addBinding((new Binding ( Symbols.S1, (Flowable) segmentAtom )));
			while ( exp != ( Compound.nil ))
			{
				// The match is tried eagerly at this position; positions that fail simply grow the
				// prefix.
				if ( (matches = MatchAndOperand(exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					// Label 54 resumes MatchAndPrefix at exp.cdr with the original iseg and
					// rframe, so the search for further assignment arguments runs only when the
					// stream is consumed past the current matches.
					return matches.interleave(((( Forzable ) new GenericPromise( this, 54, exp, iseg, rframe, env, globals ))));
				}

				// Advancing exp and then setting the segment end keeps S1 covering exactly the
				// elements skipped so far; after two failures on a b (= x 1), S1 is a b.
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			
			// exp is nil here, so MatchAndOperand returns theEmptyStream; a list with no matching
			// element produces no frames.
			return MatchAndOperand(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats exp.car as the assignment candidate, and on success binds what follows it as S2.
		/// </summary>
		public Flowable  MatchAndOperand (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// A nil position has no element to test, so it gives an empty stream.
			if ( exp != ( Compound.nil ))
			{
				// Label 53 captures exp.cdr and, for each frame the assignment match yields, binds
				// S2 to the elements after the assignment.
				return MatchAndAssignment(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 53, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp passed as both the segment start and iseg.
		/// </summary>
		public Flowable  MatchAndRest (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindAndRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is not used; S2 always runs from exp to the end of the list, so it is empty when
		/// the assignment was the last argument.
		/// </summary>
		public Flowable  BindAndRest (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// An element qualifies only if WfeHelper.wfeCheckExpression returns non-null for it.
		/// Otherwise the element gives no frames and MatchAndPrefix moves on.
		/// </summary>
		public Flowable  MatchAndAssignment (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( (exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null )
			{
				// The checked value, not the original element, is taken apart, and it is treated
				// as a Compound.
				return MatchAndAssignmentParts((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Splits the assignment into its head, which must be an assignment operator, and its tail,
		/// which becomes S3.
		/// </summary>
		public Flowable  MatchAndAssignmentParts (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// An empty compound has no operator, so it cannot match.
			if ( exp != ( Compound.nil ))
			{
				// Label 52 binds S3 to exp.cdr in each frame that survives the operator test.
				return MatchAndOperator(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 52, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both the segment start and iseg.
		/// </summary>
		public Flowable  MatchAndAssignmentArguments (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindAndAssignmentArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 is the segment from the first operand to the end of the assignment; for (= x 1) it is
		/// x 1.
		/// </summary>
		public Flowable  BindAndAssignmentArguments (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Runs the assignment-operator test, and then, for every frame it accepts, records the
		/// operator itself in Func2.
		/// </summary>
		public Flowable  MatchAndOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable  tree = null;
			tree = MatchAndAnyAssignOperator(exp, cframe, env, globals);
			// Label 51 binds Func2 to exp as written, so a typed operator keeps its type wrapper
			// when BuildAnd applies it.
			return tree.flatmap((( InternalFunction ) new GenericInternalFunction( this, 51, exp, env, globals ))) ;
		}
		/// <summary>
		/// Returns the frame extended with Func2 bound to the operator, so the rebuild uses the
		/// same operator that matched.
		/// </summary>
		public Flowable  BindAndOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			cframe = cframe.addBinding((new Binding ( Symbols.Func2, (Flowable) exp )));
			return cframe;
		}
		/// <summary>
		/// Tries the plain assignment operator first, then the compound ones in order through
		/// promises 50 down to 42: multiply, divide, add, subtract, shift-left, shift-right,
		/// bit-and, bit-xor and bit-or.
		/// </summary>
		public Flowable  MatchAndAnyAssignOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// The frame is captured unchanged so that each later operator test starts from the
			// same bindings.
			Frame  rframe = cframe;
			Flowable  tree = null;
			tree = IsAndAssign(exp, cframe, env, globals);
			// The remaining operator tests are deferred, so their equality checks run only if the
			// stream is read past the first alternative.
			return tree.interleave(((( Forzable ) new GenericPromise( this, 50, exp, rframe, env, globals ))));
		}
		/// <summary>
		/// Last test in the and chain, reached through label 42, which adds no further promise.
		/// </summary>
		public Flowable  IsAndBitOrAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// Accepts the operator symbol itself, or a typed expression whose inner expression is
			// that symbol. Any other sexp gives the empty stream.
			if ( !exp.equalp(Symbols.BitOrAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 43, which also defers the bit-or test behind it.
		/// </summary>
		public Flowable  IsAndBitXorAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitXorAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 44 in the and chain.
		/// </summary>
		public Flowable  IsAndBitAndAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitAndAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 45 in the and chain.
		/// </summary>
		public Flowable  IsAndShiftRightAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftRightAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 46 in the and chain.
		/// </summary>
		public Flowable  IsAndShiftLeftAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftLeftAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 47 in the and chain.
		/// </summary>
		public Flowable  IsAndSubtractAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.SubtractAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 48 in the and chain.
		/// </summary>
		public Flowable  IsAndAddAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AddAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 49 in the and chain.
		/// </summary>
		public Flowable  IsAndDivideAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.DivideAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// The first compound operator tested, through label 50.
		/// </summary>
		public Flowable  IsAndMultiplyAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.MultiplyAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Called directly by MatchAndAnyAssignOperator, so plain assignment is always the first
		/// alternative in the stream.
		/// </summary>
		public Flowable  IsAndAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reassembles the call from an environment that already holds the match bindings.
		/// </summary>
		public Flowable  BuildAnd (Environment  env, Globals  globals)
		{
			// From the inside out: Func2 is applied to the S3 operands. The result is made into a
			// one-element list and passed to ParenOperator. The wrapped expression is consed onto
			// S2, and S1 is appended in front of that. AndOperator is then applied to the whole
			// list. For S1 = a b, Func2 = =, S3 = x 1 and S2 = c, this yields the and call over a,
			// b, the parenthesised = applied to x and 1, and c.
			return env.lookupVariable(Symbols.AndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry point for the or-else rule; it starts from an empty frame just as the and rule
		/// does.
		/// </summary>
		public Flowable  MatchOrElseArguments (Compound  exp, Environment  env, Globals  globals)
		{
			Frame  cframe = PairFrame.nil;
			return MatchOrElsePrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The or-else prefix scan. Its continuation promise uses label 40, which calls back into
		/// this method at the next position.
		/// </summary>
		public Flowable  MatchOrElsePrefix (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			// Kept free of S1, so that the resumed scan at label 40 starts its own prefix segment.
			Frame  rframe = cframe;
			Flowable  matches = null;
			SegmentAtom  segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding((new Binding ( Symbols.S1, (Flowable) segmentAtom )));
			while ( exp != ( Compound.nil ))
			{
				if ( (matches = MatchOrElseOperand(exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					// Label 40 restarts the scan one element past the current match and keeps iseg
					// as the prefix start.
					return matches.interleave(((( Forzable ) new GenericPromise( this, 40, exp, iseg, rframe, env, globals ))));
				}

				// Widens the prefix over an element that did not qualify.
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			
			// exp is nil at this point, so this gives the empty stream.
			return MatchOrElseOperand(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at exp; label 39 then binds the elements after it as S2.
		/// </summary>
		public Flowable  MatchOrElseOperand (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				// The captured exp.cdr is the part bound to S2 by MatchOrElseRest.
				return MatchOrElseAssignment(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 39, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchOrElseRest (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindOrElseRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 runs from exp to the end of the list; iseg is ignored.
		/// </summary>
		public Flowable  BindOrElseRest (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Elements rejected by wfeCheckExpression give the empty stream, so the prefix scan skips
		/// them.
		/// </summary>
		public Flowable  MatchOrElseAssignment (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( (exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null )
			{
				return MatchOrElseAssignmentParts((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// The head must pass the operator test; label 38 then binds the tail as S3.
		/// </summary>
		public Flowable  MatchOrElseAssignmentParts (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				return MatchOrElseOperator(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 38, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchOrElseAssignmentArguments (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindOrElseAssignmentArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to every element after the operator.
		/// </summary>
		public Flowable  BindOrElseAssignmentArguments (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// For each accepted frame, label 37 binds Func2 to the operator as written.
		/// </summary>
		public Flowable  MatchOrElseOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable  tree = null;
			tree = MatchOrElseAnyAssignOperator(exp, cframe, env, globals);
			return tree.flatmap((( InternalFunction ) new GenericInternalFunction( this, 37, exp, env, globals ))) ;
		}
		/// <summary>
		/// Adds the Func2 binding and returns the extended frame.
		/// </summary>
		public Flowable  BindOrElseOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			cframe = cframe.addBinding((new Binding ( Symbols.Func2, (Flowable) exp )));
			return cframe;
		}
		/// <summary>
		/// Plain assignment is tested first; label 36 starts the deferred chain of compound
		/// operators, which ends at label 28.
		/// </summary>
		public Flowable  MatchOrElseAnyAssignOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Frame  rframe = cframe;
			Flowable  tree = null;
			tree = IsOrElseAssign(exp, cframe, env, globals);
			return tree.interleave(((( Forzable ) new GenericPromise( this, 36, exp, rframe, env, globals ))));
		}
		/// <summary>
		/// Final or-else test, through label 28.
		/// </summary>
		public Flowable  IsOrElseBitOrAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// Matches the bare symbol or a typed wrapper around it.
			if ( !exp.equalp(Symbols.BitOrAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 29.
		/// </summary>
		public Flowable  IsOrElseBitXorAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitXorAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 30.
		/// </summary>
		public Flowable  IsOrElseBitAndAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitAndAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 31.
		/// </summary>
		public Flowable  IsOrElseShiftRightAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftRightAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 32.
		/// </summary>
		public Flowable  IsOrElseShiftLeftAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftLeftAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 33.
		/// </summary>
		public Flowable  IsOrElseSubtractAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.SubtractAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 34.
		/// </summary>
		public Flowable  IsOrElseAddAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AddAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 35.
		/// </summary>
		public Flowable  IsOrElseDivideAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.DivideAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// First compound test in the or-else chain, through label 36.
		/// </summary>
		public Flowable  IsOrElseMultiplyAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.MultiplyAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// The eager first alternative for or-else.
		/// </summary>
		public Flowable  IsOrElseAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Builds the same list as BuildAnd does, but applies OrElseOperator to it instead.
		/// </summary>
		public Flowable  BuildOrElse (Environment  env, Globals  globals)
		{
			// S1, then the parenthesised assignment, then S2. Argument order is preserved, and
			// only the assignment element changes.
			return env.lookupVariable(Symbols.OrElseOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry point for the or rule, with an empty starting frame.
		/// </summary>
		public Flowable  MatchOrArguments (Compound  exp, Environment  env, Globals  globals)
		{
			Frame  cframe = PairFrame.nil;
			return MatchOrPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The or prefix scan; its promise label 26 resumes the scan at the next position.
		/// </summary>
		public Flowable  MatchOrPrefix (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			Frame  rframe = cframe;
			Flowable  matches = null;
			SegmentAtom  segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding((new Binding ( Symbols.S1, (Flowable) segmentAtom )));
			while ( exp != ( Compound.nil ))
			{
				if ( (matches = MatchOrOperand(exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					// Label 26 receives exp, iseg and the S1-free rframe in that order as state[0]
					// to state[2].
					return matches.interleave(((( Forzable ) new GenericPromise( this, 26, exp, iseg, rframe, env, globals ))));
				}

				// Grows the S1 prefix by one element.
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			
			// Always the empty stream, because exp has reached nil.
			return MatchOrOperand(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 25 captures exp.cdr for the S2 binding.
		/// </summary>
		public Flowable  MatchOrOperand (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				return MatchOrAssignment(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 25, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchOrRest (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindOrRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is empty when the assignment is the last argument.
		/// </summary>
		public Flowable  BindOrRest (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Non-null wfeCheckExpression results are split into operator and operands; null results
		/// fail.
		/// </summary>
		public Flowable  MatchOrAssignment (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( (exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null )
			{
				return MatchOrAssignmentParts((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Label 24 binds S3 once the head passes the operator test.
		/// </summary>
		public Flowable  MatchOrAssignmentParts (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				return MatchOrOperator(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 24, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchOrAssignmentArguments (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindOrAssignmentArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 is the operand segment of the assignment.
		/// </summary>
		public Flowable  BindOrAssignmentArguments (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Label 23 binds Func2 for each accepted frame.
		/// </summary>
		public Flowable  MatchOrOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable  tree = null;
			tree = MatchOrAnyAssignOperator(exp, cframe, env, globals);
			return tree.flatmap((( InternalFunction ) new GenericInternalFunction( this, 23, exp, env, globals ))) ;
		}
		/// <summary>
		/// Returns the frame with Func2 added.
		/// </summary>
		public Flowable  BindOrOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			cframe = cframe.addBinding((new Binding ( Symbols.Func2, (Flowable) exp )));
			return cframe;
		}
		/// <summary>
		/// The assignment test runs now; label 22 defers the compound operators, which end at label
		/// 14.
		/// </summary>
		public Flowable  MatchOrAnyAssignOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Frame  rframe = cframe;
			Flowable  tree = null;
			tree = IsOrAssign(exp, cframe, env, globals);
			return tree.interleave(((( Forzable ) new GenericPromise( this, 22, exp, rframe, env, globals ))));
		}
		/// <summary>
		/// Final or test, through label 14.
		/// </summary>
		public Flowable  IsOrBitOrAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitOrAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 15.
		/// </summary>
		public Flowable  IsOrBitXorAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitXorAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 16.
		/// </summary>
		public Flowable  IsOrBitAndAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitAndAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 17.
		/// </summary>
		public Flowable  IsOrShiftRightAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftRightAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 18.
		/// </summary>
		public Flowable  IsOrShiftLeftAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftLeftAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 19.
		/// </summary>
		public Flowable  IsOrSubtractAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.SubtractAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 20.
		/// </summary>
		public Flowable  IsOrAddAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AddAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 21.
		/// </summary>
		public Flowable  IsOrDivideAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.DivideAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// First compound or test, through label 22.
		/// </summary>
		public Flowable  IsOrMultiplyAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.MultiplyAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// The eager first alternative for or.
		/// </summary>
		public Flowable  IsOrAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Applies OrOperator to S1, the parenthesised assignment and S2.
		/// </summary>
		public Flowable  BuildOr (Environment  env, Globals  globals)
		{
			return env.lookupVariable(Symbols.OrOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry point for the conditional rule, with an empty starting frame.
		/// </summary>
		public Flowable  MatchConditionalArguments (Compound  exp, Environment  env, Globals  globals)
		{
			Frame  cframe = PairFrame.nil;
			return MatchConditionalPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The conditional prefix scan; label 12 resumes it past each match.
		/// </summary>
		public Flowable  MatchConditionalPrefix (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			Frame  rframe = cframe;
			Flowable  matches = null;
			SegmentAtom  segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding((new Binding ( Symbols.S1, (Flowable) segmentAtom )));
			while ( exp != ( Compound.nil ))
			{
				if ( (matches = MatchConditionalOperand(exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					// Label 12 continues from exp.cdr with the original iseg.
					return matches.interleave(((( Forzable ) new GenericPromise( this, 12, exp, iseg, rframe, env, globals ))));
				}

				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			
			// Reached with exp at nil, so it gives the empty stream.
			return MatchConditionalOperand(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 11 binds what follows the element as S2.
		/// </summary>
		public Flowable  MatchConditionalOperand (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				return MatchConditionalAssignment(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 11, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchConditionalRest (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindConditionalRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the rest of the list.
		/// </summary>
		public Flowable  BindConditionalRest (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Only elements accepted by wfeCheckExpression go on to the operator test.
		/// </summary>
		public Flowable  MatchConditionalAssignment (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( (exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null )
			{
				return MatchConditionalAssignmentParts((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Label 10 binds the operands as S3.
		/// </summary>
		public Flowable  MatchConditionalAssignmentParts (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( exp != ( Compound.nil ))
			{
				return MatchConditionalOperator(exp.car, cframe, env, globals).flatmap((( InternalFunction ) new GenericInternalFunction( this, 10, exp.cdr, env, globals ))) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Delegates with exp as both arguments.
		/// </summary>
		public Flowable  MatchConditionalAssignmentArguments (Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return BindConditionalAssignmentArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to the assignment's operands.
		/// </summary>
		public Flowable  BindConditionalAssignmentArguments (Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe = cframe.addBinding((new Binding ( Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Label 9 records the matched operator in Func2.
		/// </summary>
		public Flowable  MatchConditionalOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable  tree = null;
			tree = MatchConditionalAnyAssignOperator(exp, cframe, env, globals);
			return tree.flatmap((( InternalFunction ) new GenericInternalFunction( this, 9, exp, env, globals ))) ;
		}
		/// <summary>
		/// Returns the frame with Func2 added.
		/// </summary>
		public Flowable  BindConditionalOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			cframe = cframe.addBinding((new Binding ( Symbols.Func2, (Flowable) exp )));
			return cframe;
		}
		/// <summary>
		/// The assignment test runs first; labels 8 down to 0 hold the compound tests.
		/// </summary>
		public Flowable  MatchConditionalAnyAssignOperator (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			Frame  rframe = cframe;
			Flowable  tree = null;
			tree = IsConditionalAssign(exp, cframe, env, globals);
			return tree.interleave(((( Forzable ) new GenericPromise( this, 8, exp, rframe, env, globals ))));
		}
		/// <summary>
		/// Last conditional test, through label 0; it has no continuation.
		/// </summary>
		public Flowable  IsConditionalBitOrAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitOrAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 1.
		/// </summary>
		public Flowable  IsConditionalBitXorAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitXorAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 2.
		/// </summary>
		public Flowable  IsConditionalBitAndAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.BitAndAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 3.
		/// </summary>
		public Flowable  IsConditionalShiftRightAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftRightAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 4.
		/// </summary>
		public Flowable  IsConditionalShiftLeftAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.ShiftLeftAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 5.
		/// </summary>
		public Flowable  IsConditionalSubtractAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.SubtractAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 6.
		/// </summary>
		public Flowable  IsConditionalAddAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AddAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Reached through label 7.
		/// </summary>
		public Flowable  IsConditionalDivideAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.DivideAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// First compound conditional test, through label 8.
		/// </summary>
		public Flowable  IsConditionalMultiplyAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.MultiplyAssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// The eager first alternative for the conditional rule.
		/// </summary>
		public Flowable  IsConditionalAssign (Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ( !exp.equalp(Symbols.AssignOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) )
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Applies ConditionalOperator to S1, the parenthesised assignment and S2.
		/// </summary>
		public Flowable  BuildConditional (Environment  env, Globals  globals)
		{
			return env.lookupVariable(Symbols.ConditionalOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Copies the rule into a new environment and keeps closureid, so the copy still runs the
		/// same rule.
		/// </summary>
		public override ClosureAtom  getcopy (Environment  env)
		{
			return new FindStream(this.closureid, env, null);
		}
		
		/// <summary>
		/// Resumes a deferred step. label selects the step, state holds the values captured when
		/// the promise or internal function was created (in the same order), and arg is the stream
		/// element passed in by flatmap; promises do not use arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable ret = null;switch(label) {
			// Per-match rebuild for the and rule: arg is a match, and its head frame is adjoined
			// to the closure environment.
			case 55:
				
				// addjoinresult is a static field on InternalFunction and so is shared by every
				// instance; it is written here and read back on the next statement.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Frame)((Sexp)arg).getHead());
				// state[0] is the globals that apply captured when it created label 55.
				ret = BuildAnd((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						
				// Resumes the and prefix scan one element past the position where a match was
				// found, with the S1-free frame.
				break;	case 54:
				
				ret = MatchAndPrefix( ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						
				// arg is a frame from the assignment match; state[0] is the list tail that becomes
				// S2.
				break;	case 53:
				
				ret = MatchAndRest((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// arg is a frame that passed the operator test; state[0] is the operand list that
				// becomes S3.
				break;	case 52:
				
				ret = MatchAndAssignmentArguments((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// state[0] is the operator sexp to bind as Func2.
				break;	case 51:
				
				ret = BindAndOperator((Sexp) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Each link of the chain tests one operator now and defers the next with a lower
				// label. All four captured values are passed along unchanged, so every test sees
				// the same operator and frame.
				break;	case 50:
				{
				Flowable tree = IsAndMultiplyAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 49, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Divide test, then it defers add.
				break;	case 49:
				{
				Flowable tree = IsAndDivideAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 48, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Add test, then it defers subtract.
				break;	case 48:
				{
				Flowable tree = IsAndAddAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 47, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Subtract test, then it defers shift-left.
				break;	case 47:
				{
				Flowable tree = IsAndSubtractAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 46, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-left test, then it defers shift-right.
				break;	case 46:
				{
				Flowable tree = IsAndShiftLeftAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 45, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-right test, then it defers bit-and.
				break;	case 45:
				{
				Flowable tree = IsAndShiftRightAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 44, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-and test, then it defers bit-xor.
				break;	case 44:
				{
				Flowable tree = IsAndBitAndAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 43, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-xor test, then it defers bit-or.
				break;	case 43:
				{
				Flowable tree = IsAndBitXorAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 42, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// End of the and chain: it tests bit-or only and creates no further promise.
				break;	case 42:
				
				ret = IsAndBitOrAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						
				// Per-match or-else rebuild, adjoining the head frame exactly as label 55 does.
				break;	case 41:
				
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Frame)((Sexp)arg).getHead());
				ret = BuildOrElse((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						
				// Resumes the or-else prefix scan at the next position.
				break;	case 40:
				
				ret = MatchOrElsePrefix( ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						
				// Binds S2 for an or-else match.
				break;	case 39:
				
				ret = MatchOrElseRest((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds S3 for an or-else match.
				break;	case 38:
				
				ret = MatchOrElseAssignmentArguments((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds Func2 for an or-else match.
				break;	case 37:
				
				ret = BindOrElseOperator((Sexp) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Start of the deferred or-else operator chain: multiply, then label 35.
				break;	case 36:
				{
				Flowable tree = IsOrElseMultiplyAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 35, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Divide, then label 34.
				break;	case 35:
				{
				Flowable tree = IsOrElseDivideAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 34, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Add, then label 33.
				break;	case 34:
				{
				Flowable tree = IsOrElseAddAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 33, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Subtract, then label 32.
				break;	case 33:
				{
				Flowable tree = IsOrElseSubtractAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 32, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-left, then label 31.
				break;	case 32:
				{
				Flowable tree = IsOrElseShiftLeftAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 31, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-right, then label 30.
				break;	case 31:
				{
				Flowable tree = IsOrElseShiftRightAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 30, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-and, then label 29.
				break;	case 30:
				{
				Flowable tree = IsOrElseBitAndAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 29, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-xor, then label 28.
				break;	case 29:
				{
				Flowable tree = IsOrElseBitXorAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 28, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// End of the or-else chain: bit-or only.
				break;	case 28:
				
				ret = IsOrElseBitOrAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						
				// Per-match or rebuild through BuildOr.
				break;	case 27:
				
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Frame)((Sexp)arg).getHead());
				ret = BuildOr((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						
				// Resumes the or prefix scan.
				break;	case 26:
				
				ret = MatchOrPrefix( ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						
				// Binds S2 for an or match.
				break;	case 25:
				
				ret = MatchOrRest((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds S3 for an or match.
				break;	case 24:
				
				ret = MatchOrAssignmentArguments((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds Func2 for an or match.
				break;	case 23:
				
				ret = BindOrOperator((Sexp) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Start of the deferred or operator chain: multiply, then label 21.
				break;	case 22:
				{
				Flowable tree = IsOrMultiplyAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 21, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Divide, then label 20.
				break;	case 21:
				{
				Flowable tree = IsOrDivideAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 20, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Add, then label 19.
				break;	case 20:
				{
				Flowable tree = IsOrAddAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 19, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Subtract, then label 18.
				break;	case 19:
				{
				Flowable tree = IsOrSubtractAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 18, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-left, then label 17.
				break;	case 18:
				{
				Flowable tree = IsOrShiftLeftAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 17, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-right, then label 16.
				break;	case 17:
				{
				Flowable tree = IsOrShiftRightAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 16, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-and, then label 15.
				break;	case 16:
				{
				Flowable tree = IsOrBitAndAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 15, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-xor, then label 14.
				break;	case 15:
				{
				Flowable tree = IsOrBitXorAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 14, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// End of the or chain: bit-or only.
				break;	case 14:
				
				ret = IsOrBitOrAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						
				// Per-match conditional rebuild through BuildConditional.
				break;	case 13:
				
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Frame)((Sexp)arg).getHead());
				ret = BuildConditional((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						
				// Resumes the conditional prefix scan.
				break;	case 12:
				
				ret = MatchConditionalPrefix( ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						
				// Binds S2 for a conditional match.
				break;	case 11:
				
				ret = MatchConditionalRest((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds S3 for a conditional match.
				break;	case 10:
				
				ret = MatchConditionalAssignmentArguments((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Binds Func2 for a conditional match.
				break;	case 9:
				
				ret = BindConditionalOperator((Sexp) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
						
				// Start of the deferred conditional operator chain: multiply, then label 7.
				break;	case 8:
				{
				Flowable tree = IsConditionalMultiplyAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 7, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Divide, then label 6.
				break;	case 7:
				{
				Flowable tree = IsConditionalDivideAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 6, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Add, then label 5.
				break;	case 6:
				{
				Flowable tree = IsConditionalAddAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 5, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Subtract, then label 4.
				break;	case 5:
				{
				Flowable tree = IsConditionalSubtractAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 4, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-left, then label 3.
				break;	case 4:
				{
				Flowable tree = IsConditionalShiftLeftAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 3, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Shift-right, then label 2.
				break;	case 3:
				{
				Flowable tree = IsConditionalShiftRightAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 2, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-and, then label 1.
				break;	case 2:
				{
				Flowable tree = IsConditionalBitAndAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 1, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// Bit-xor, then label 0.
				break;	case 1:
				{
				Flowable tree = IsConditionalBitXorAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				tree = tree.interleave(((Forzable)new GenericPromise((DelayedCallInterface)this, 0, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])));
				ret = tree;
				}
				// End of the conditional chain: bit-or only.
				break;	case 0:
				
				ret = IsConditionalBitOrAssign((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						
				break;	}
			// Null only if label is outside 0 to 55.
			return ret;
		}
    }
}
