/*
 * Rewrites parsed sub declarations by pattern matching over s-expressions, and the numeric
 * closureid picks which of three rules apply runs. Each match step takes the remaining list and a
 * frame of bindings and returns a stream of frames: theEmptyStream on failure, the frame itself
 * for a single success, or streams that are interleaved or flatmapped lazily when a segment or an
 * alternative can match in more than one way. A deferred step is a GenericPromise or
 * GenericInternalFunction that holds a label and captured values, and call routes it back to the
 * right matching method. After a match, a Build method looks up the bound variables in the
 * environment extended with a matched frame and assembles the rewritten form through the functions
 * bound to the rewrite symbols.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq
{
    [System.Serializable()] 
	public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the rule apply runs: 2 binds the single argument for BuildRemoveAssignments, 1
		/// runs the terminate rule, 0 runs the local cleaning rule; with any other value apply
		/// leaves both result and frames null and returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only env goes to the base class, and call and apply
		/// later use that inherited env.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
		    closureid = cid;
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one element, and binds XSymbol to that element in a
		/// fresh frame. The condition reads as exp is not nil and exp.cdr is nil, so () and (a b)
		/// both give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // cframe starts from the shared empty PairFrame; addBinding gives back the extended
		    // frame, which is kept by assigning it to cframe.
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
					  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.XSymbol, exp.car));
				// A single Frame is returned directly as the stream result; apply reads it back
				// through getHead.
				return cframe;
					}
					else
					{
					  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRemoveAssignments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Calls the function bound to RemoveAssignmentsToNothingSymbol with a one-element list
		    // that holds the value bound to XSymbol.
		    return env.lookupVariable(SymbolNames.RemoveAssignmentsToNothingSymbol).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		
		}
		/// <summary>
		/// Entry for the terminate rule: it has the same exactly-one-argument test as
		/// MatchSingleArgument, then hands that argument to the sub declaration matcher, starting
		/// from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
					  return MatchTerminateSubDecl(exp.car, cframe, env, globals);
					}
					else
					{
					  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // wfeFunctorCheckExpression returns null unless exp is headed by the VbSubDecl
		    // keyword; a non-null result is assigned back to exp, and its cdr, the parts of the
		    // declaration, is matched next.
		    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbSubDeclKeywordSymbol)) != null)
				{
				  return MatchTerminateSubParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Matches the fixed leading parts of the declaration in order: the first element is bound
		/// to Modifiers, the second to Type, the third must be a terminate name, and everything
		/// after it is the body. With fewer than three elements the match returns theEmptyStream at
		/// the first missing position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSubParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    bool res = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!res)
				{
				  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ModifiersSymbol, exp.car));
		      exp = exp.cdr;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				res = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!res)
				{
				  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TypeSymbol, exp.car));
		      exp = exp.cdr;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				res = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!res)
				{
				  // MatchTerminateName can succeed in several ways, so each resulting frame goes
				  // to label 10 in call, which runs MatchTerminateSubBody on the captured rest
				  // exp.cdr with that frame.
				  return MatchTerminateName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 10, exp.cdr, env, globals ));
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSubBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The body opens a segment at its own first element, so Sub1 starts out empty.
		    return MatchTerminateSub1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches a segment Sub1 followed by exactly one final element, which must be a Seq form.
		/// Sub1 is a SegmentAtom running from iseg up to exp, and it is bound before the loop so
		/// that tmp.setEnd widens it inside the frame already built. Example with body (a b s): at
		/// (a b s) the last-item test fails because more follows, and the end moves to (b s), so
		/// Sub1 is (a); that fails again and Sub1 becomes (a b); at (s) the Seq test runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSub1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // iframe keeps the frame without the Sub1 binding, so a retry through label 9 can bind
		    // a new, longer segment.
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Sub1Symbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  res = MatchTerminateLastItem(exp, cframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
				    // Successes at this split point are returned first; the label 9 promise lazily
				    // resumes the search one element further on, at exp.cdr, with the same start
				    // iseg.
				    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 9, exp, iseg, iframe, env, globals ));
				  }
					exp = exp.cdr;
					// Moves the end of the segment already bound in cframe instead of adding a
					// second binding.
					tmp.setEnd(exp);
				}
		    // This point is reached only with exp at nil, where MatchTerminateLastItem fails, so a
		    // body without a final Seq gives theEmptyStream.
		    return MatchTerminateLastItem(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The same exactly-one-element test, so a split is accepted only at the last element
		    // of the body.
		    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
					  return MatchTerminateSeq(exp.car, cframe, env, globals);
					}
					else
					{
					  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The final element of the body must be a Seq keyword form; its cdr is the statement
		    // list matched next.
		    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol)) != null)
				{
				  return MatchTerminateSeqBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateSeqBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return MatchTerminateS1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same segment search as MatchTerminateSub1Segment over the Seq statements: S1
		/// covers the statements before a global cleaning statement, and the label 8 promise tries
		/// later split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.S1Symbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  // Any position may hold the cleaning statement; the loop stops at the first
				  // position that succeeds and leaves the later positions to the promise.
				  res = MatchGlobalCleaning(exp, cframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
				    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 8, exp, iseg, iframe, env, globals ));
				  }
					exp = exp.cdr;
					tmp.setEnd(exp);
				}
		    // At nil MatchGlobalCleaning fails, so a statement list with no matching global
		    // cleaning statement gives theEmptyStream.
		    return MatchGlobalCleaning(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element must have the global variable cleaning statement type. It is checked
		/// but not bound, so BuildTerminate leaves it out of the rebuilt Seq.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalCleaning(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    bool res = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!res)
				{
				  res = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.GlobalVarCleaningStatementRuleSymbol, exp.car, env, globals);
				  if(!res)
				  {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }
				  exp = exp.cdr;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				// After the cleaning statement, the rest of the list must be made only of comment
				// statements, which are collected from this point as CommentStatements.
				return MatchTerminateComments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds CommentStatements to a segment starting at iseg and extends it while each element
		/// is a comment statement. Example: with (c1 c2) the segment grows to (c1), then to (c1
		/// c2), and at nil the frame is returned; with (c1 x) the test on x fails and the result is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		    // Comment tests run against iframe, which lacks the CommentStatements binding; the
		    // frame returned on success is cframe, which holds that binding.
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CommentStatementsSymbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  res = MatchTerminateComment(exp.car, iframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
		        exp = exp.cdr;
				    // A single-frame result lets the loop go on in place; a multi-frame result is
				    // handed to label 7, which restarts this method on the rest of the list with
				    // each frame.
				    if (res.isSingletonStream())
				    {
				      // Keeps the frame returned by the comment test for checking the next
				      // element.
				      iframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead();
				    }
				    else
				    {
				      return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 7, exp, iseg, env, globals ));
				    }
				  }
				  else
				  {
				    // A non-comment element ends the search here; exp is not nil at this point, so
				    // MatchTerminateEnd returns theEmptyStream.
				    return MatchTerminateEnd(exp, cframe, env, globals);
				  }
					
					// Moves the end only after exp has advanced, so the segment includes the
					// comment just matched.
					tmp.setEnd(exp);
				}
		    return MatchTerminateEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Passes the frame through unchanged when exp has the comment statement type; it binds
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.CommentStatementRuleSymbol, exp, env, globals))
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
		}
		/// <summary>
		/// Accepts only when the whole list has been used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  return cframe;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Tries the terminate-name alternatives and, for each frame that matches, binds MemberName
		/// to the name through label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable iframe=null;
		    iframe= MatchTerminateNameAlternatives(exp, cframe, env, globals);
		    // flatmap applies BindMemberName to every frame, so each alternative that succeeds
		    // yields its own bound frame.
		    return iframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 6, exp, env, globals ));
		}
		/// <summary>
		/// Adds the MemberName binding that BuildTerminate reads; it runs through label 6 once for
		/// each matching name alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MemberNameSymbol, exp));
				return cframe;
		}
		/// <summary>
		/// Offers three alternatives in order: ClassTerminateName at once, then FormTerminateName
		/// through label 5, then ControlTerminateName through label 4. Each later one is evaluated
		/// only when the stream is forced that far.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminateNameAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		    res = MatchClassTerminate(exp, cframe, env, globals);
		    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 5, exp, iframe, env, globals ));
		}
		/// <summary>
		/// Succeeds when exp is equalp to RuleMessages.ControlTerminateName and returns the frame
		/// unchanged; this is the last of the three name alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlTerminate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(!exp.equalp(RuleMessages.ControlTerminateName))
		    {
		      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    return cframe;
		}
		/// <summary>
		/// The second name alternative; it is reached only through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormTerminate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(!exp.equalp(RuleMessages.FormTerminateName))
			  {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			  }
		    return cframe;
		}
		/// <summary>
		/// The first name alternative; it is tried at once by MatchTerminateNameAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassTerminate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(!exp.equalp(RuleMessages.ClassTerminateName))
			  {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			  }
		    return cframe;
		}
		/// <summary>
		/// Rebuilds the declaration from the bindings and passes it through
		/// RemoveAssignmentsToNothing. VbSubDecl is applied to Modifiers, Type, MemberName, the
		/// Sub1 elements and one Seq form, and that Seq holds RemoveEwisOfNothing applied to S1,
		/// followed by the CommentStatements. The global cleaning statement was never bound, so it
		/// is dropped. Each symbol is looked up in env, which the caller extends by adjoining a
		/// matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTerminate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return env.lookupVariable(SymbolNames.RemoveAssignmentsToNothingSymbol).apply(
		        env.lookupVariable(SymbolNames.VbSubDeclKeywordSymbol).apply(
		            env.lookupVariable(SymbolNames.ModifiersSymbol).crossCons(
		            env.lookupVariable(SymbolNames.TypeSymbol).crossCons(
		            env.lookupVariable(SymbolNames.MemberNameSymbol).crossCons(
		            env.lookupVariable(SymbolNames.Sub1Symbol).crossAppend(
		                env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
		                    env.lookupVariable(SymbolNames.RemoveEwisOfNothingSymbol).apply(env.lookupVariable(SymbolNames.S1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(
		                    env.lookupVariable(SymbolNames.CommentStatementsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
		            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		        null, globals);
		}
		/// <summary>
		/// Entry for the local cleaning rule: it requires exactly one argument and matches it as a
		/// sub declaration, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
					  return MatchLocalCleaningSubDecl(exp.car, cframe, env, globals);
					}
		    else
		    {
		      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Unlike the terminate rule, this rule does not split the parts into modifiers, type
		    // and name; the whole cdr goes to the body segment, so Sub1 also carries those leading
		    // parts.
		    if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbSubDeclKeywordSymbol)) != null)
				{
					return MatchLocalCleaningSubBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningSubBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return MatchLocalCleaningSub1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the parts of the declaration for a final Seq element, with label 2 resuming at
		/// later split points; it works the same way as MatchTerminateSub1Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningSub1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Sub1Symbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  res = MatchLocalCleaningLastItem(exp, cframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
				    // Label 2 resumes the search at exp.cdr with the frame that lacks Sub1.
				    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 2, exp, iseg, iframe, env, globals ));
				  }
					
					exp = exp.cdr;
					tmp.setEnd(exp);
				}
		    return MatchLocalCleaningLastItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly-one-element test, so only the last part of the declaration can be the Seq.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		      if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				  {
				    return MatchLocalCleaningSeq(exp.car, cframe, env, globals);
				  }
				  else
				  {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  if((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol)) != null)
		  {
		    return MatchLocalCleaningSeqBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		  }
		  else
		  {
		    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		  }
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningSeqBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return MatchLocalCleaningS1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the Seq statements and binds S1 to the statements before a local cleaning
		/// statement; label 1 resumes at later split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.S1Symbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  res = MatchLocalCleaningStat(exp, cframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
				    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 1, exp, iseg, iframe, env, globals ));
				  }
					
					exp = exp.cdr;
					tmp.setEnd(exp);
				}
		    return MatchLocalCleaningStat(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element must have the local variable cleaning statement type. Unlike the
		/// global case it is bound to Stat, so that BuildLocalCleaning can pass it to
		/// RescueComments. The rest of the list must then be comments only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningStat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    bool res = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!res)
				{
				  // res is set to true when the type check fails, so the false branch is the
				  // matching case.
				  res = ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol, exp.car, env, globals);
				  if(!res)
				  {
				      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.StatSymbol, exp.car));
				  }
				  else
				  {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }
				  exp = exp.cdr;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				  
				return MatchLocalCleaningComments(exp, exp, cframe, env, globals);
	    }
  		  
		/// <summary>
		/// Collects comments the same way as MatchTerminateComments: it binds CommentStatements and
		/// requires every remaining element to be a comment statement; label 0 continues with each
		/// frame of a multi-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = 
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CommentStatementsSymbol, tmp));

		    while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  res = MatchLocalCleaningComment(exp.car, iframe, env, globals);
				  if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				  {
		        exp = exp.cdr;
				    if (res.isSingletonStream())
				    {
				      iframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead();
				    }
				    else
				    {
				      return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, exp, iseg, env, globals ));
				    }
				  }
				  else
				  {
				    // A non-comment element with exp not nil makes MatchLocalCleaningEnd return
				    // theEmptyStream.
				    return MatchLocalCleaningEnd(exp, cframe, env, globals);
				  }
					tmp.setEnd(exp);
				}
		    return MatchLocalCleaningEnd(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.CommentStatementRuleSymbol, exp, env, globals))
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCleaningEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				  return cframe;
				}
				else
				{
				  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		  
		/// <summary>
		/// Rebuilds the declaration: VbSubDecl gets the Sub1 elements followed by one Seq form.
		/// That Seq holds RemoveEwisOfNothing applied to S1, then RescueComments applied to Stat,
		/// then the CommentStatements, and the whole result goes through
		/// RemoveAssignmentsToNothing. Modifiers, type and name come back through Sub1, because
		/// this rule does not bind them on their own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLocalCleaning(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return env.lookupVariable(SymbolNames.RemoveAssignmentsToNothingSymbol).apply(
		        env.lookupVariable(SymbolNames.VbSubDeclKeywordSymbol).apply(
		            env.lookupVariable(SymbolNames.Sub1Symbol).crossAppend(
		                env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
		                    env.lookupVariable(SymbolNames.RemoveEwisOfNothingSymbol).apply(env.lookupVariable(SymbolNames.S1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(
		                    env.lookupVariable(SymbolNames.RescueCommentsSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(
		                    env.lookupVariable(SymbolNames.CommentStatementsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		        null, globals);
		}

	  #region Closure Evaluation Method

		/// <summary>
		/// Resumes deferred steps by label. The state array holds the values given to the
		/// GenericPromise or GenericInternalFunction constructor after the label, in that order.
		/// For flatmapped steps, arg is the frame produced by the earlier step, and labels 11 and 3
		/// take the frame through arg.getHead(). An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			switch( label )
			{
				// Adjoins the matched frame to this closure's environment, keeps the result in the
				// static InternalFunction.addjoinresult, and builds the terminate rewrite from it.
				case 11 : Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); return  BuildTerminate( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
				case 10 : return  MatchTerminateSubBody( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
				// Label 9 resumes the Sub1 search one element later: state[0] is the position
				// already tried, state[1] is the segment start, and state[2] is the frame without
				// Sub1.
				case 9 : return  MatchTerminateSub1Segment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
				case 8 : return  MatchTerminateS1Segment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
				case 7 : return  MatchTerminateComments( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
				case 6 : return  BindMemberName( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
				// Label 5 covers the second and third name alternatives: FormTerminate at once,
				// interleaved with a label 4 promise for ControlTerminate that reuses the same
				// captured values.
				case 5 : return  MatchFormTerminate( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
				case 4 : return  MatchControlTerminate( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
				// Works like label 11 but builds the local cleaning rewrite.
				case 3 :  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); return  BuildLocalCleaning( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
				case 2 : return  MatchLocalCleaningSub1Segment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
				case 1 : return  MatchLocalCleaningS1Segment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
				case 0 : return  MatchLocalCleaningComments( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
			}
			return null;
		}
	  #endregion

		/// <summary>
		/// Runs the rule chosen by closureid on args. When the match succeeds and exp is not
		/// CallXOperatorSymbol, only the first matching frame is used and one rewritten form is
		/// built; when exp is CallXOperatorSymbol, every frame is rewritten lazily through label 11
		/// or label 3. Rule 2 always uses only the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
		    switch( closureid )
		    {
		      case 2 :
		        frames = MatchSingleArgument(args, env, globals);
		        // Failure is found by comparing references with the shared empty stream instance.
		        if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {
		          result = BuildRemoveAssignments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
		        }
		        break;
		      case 1 :
		        frames = MatchTerminateArguments(args, env, globals);
		        if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {
		          // CallXOperatorSymbol selects the multi-result form, which rewrites every
		          // matching frame.
		          if ((object)exp != (object)SymbolNames.CallXOperatorSymbol)
		          {
		            result = BuildTerminate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
		          }
		          else
		          {
		            // Label 11 adjoins each frame to env and runs BuildTerminate, giving one
		            // rewrite per match.
		            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 11, globals ));
		          }
		        }
		        break;
		      case 0 :
		        frames = MatchLocalCleaningArguments(args, env, globals);
		        if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {
		          if ((object)exp != (object)SymbolNames.CallXOperatorSymbol)
		          {
		            result = BuildLocalCleaning(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
		          }
		          else
		          {
		            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, globals ));
		          }
		        }
		        break;
		    }
		    // Handles a failed match according to exp: for CallXOperatorSymbol the result is the
		    // empty stream, a SymbolAtom is returned as the result, and anything else raises
		    // OutOfTheLanguageException.
		    if ((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		      if ((object)exp == (object)SymbolNames.CallXOperatorSymbol)
		      {
		        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      }
		      else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		      {
		        // When the rule does not match, the SymbolAtom exp itself becomes the result.
		        result = exp;
		      }
		      else
		      {
		        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		      }
		    }
		    return result;
		}

		/// <summary>
		/// Makes a closure with the same rule id bound to a new environment; globals is passed as
		/// null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		    return new PatternClosure(closureid, env, null);
		}

	}
}
