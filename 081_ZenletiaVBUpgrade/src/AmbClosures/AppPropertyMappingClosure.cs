/*
 * Implements five closures, chosen by closureid in apply, that match expression trees and build
 * replacement trees by calling functions looked up in the environment. Ids 3 and 2 each take one
 * expression and match either a two-part dot access or an equals assignment whose left side is
 * such a dot access, binding the parts as XVariable, YVariable and ZVariable before building a
 * result. Id 4 is a deferred builder handed out by id 3, id 1 turns a string whose tail matches
 * MatchHlpExtension into a name ending in DotChar, LetterC, LetterH, LetterM, and id 0 returns its
 * argument. Matchers return a Frame of bindings, or KStream.theEmptyStream on failure, and
 * multi-step matches chain through flatmap or interleave with GenericInternalFunction or
 * GenericPromise objects whose integer labels call dispatches back into this class. A successful
 * frame is adjoined to the environment before a builder runs, because builders read the bound
 * parts through env.lookupVariable.
 */
using System;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.utils;


using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.AmbClosures
{	/// <summary>
	/// A closure is essentially Lisp's lambda-expression. It is a compound composed mostly of
	/// a parameter list, a body, PLUS an environment that sets the scope of the lambda function.
	/// </summary>
	[Serializable]
	public  class AppPropertyMappingClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts an argument list of at most one element and binds its first element to
		/// Expression in a fresh frame, which MapCommentsCases reads back; a list of two or more
		/// elements returns the empty stream, so apply falls through to its no-match handling.
		/// </summary>
		public virtual Flowable BindCommentsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MapComments(Environment env, Globals globals)
		{
			return MapCommentsCases(env, globals);
		}
		
		/// <summary>
		/// Tries the read pattern first, then the assignment pattern, and adjoins the winning frame
		/// so its bindings are visible to the builders. If neither matches, Compound.nil is
		/// returned rather than the empty stream, so apply still treats the call as handled.
		/// </summary>
		public virtual Flowable MapCommentsCases(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
			
			Flowable t = null;
			Frame cframe = PairFrame.nil;
			if ((t = MatchCommentsRead(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin(t.getHead());
				// A matched two-part dot access yields the fixed chain Dot(Dot(Dot(Id MyKey, Id
				// ApplicationKey), Id InfoKey), Id DescriptionKey). Each one-element argument list
				// for IdKeyword is built once and cached in its AppSettingAtoms field by the ??
				// assignment.
				return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound25 ?? (AppSettingAtoms.UnusedCompound25 = new Compound(AppSettingAtoms.MyKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound24 ?? (AppSettingAtoms.UnusedCompound24 = new Compound(AppSettingAtoms.ApplicationKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound23 ?? (AppSettingAtoms.UnusedCompound23 = new Compound(AppSettingAtoms.InfoKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound22 ?? (AppSettingAtoms.UnusedCompound22 = new Compound(AppSettingAtoms.DescriptionKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			
			else if ((t = MatchCommentsAssignment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(t.getHead());
				// The original assignment is rebuilt from X, Y and Z and passed to the function
				// bound to LogWasNotUpgraded, together with CommentsKey and a new id 4 closure
				// over the current env. Because that env already holds X and Z, the closure can
				// build the replacement later when it is called with no arguments.
				return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(AppSettingAtoms.CommentsKey.crossCons(env.lookupVariable(LispSymbols.EqualsMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.YVariable).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil)), null, globals).crossCons(new AppPropertyMappingClosure(4, env, globals).crossCons(Compound.nil))), null, globals);
			}
			
			else
			{
				t = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Runs when the id 4 closure is applied, reading X and Z from the environment it captured.
		/// It builds AssignOp(Dot(ToResArrow(X, WithoutMap()), Id CommentsKey), ToResArrow(Z)), so
		/// the member name bound as Y is replaced by CommentsKey.
		/// </summary>
		public virtual Flowable BuildCommentsAssignment(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.AssignOp).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound21 ?? (AppSettingAtoms.UnusedCompound21 = new Compound(AppSettingAtoms.CommentsKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp is headed by EqualsMarker; the operands after the functor are
		/// passed on as a list.
		/// </summary>
		public virtual Flowable MatchCommentsAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
			{
				return MatchCommentsAssignmentParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand must be a two-part dot access; each frame it yields is passed to the
		/// label 5 continuation, which call routes to BindCommentsValue with the remaining
		/// operands. An empty operand list fails at once.
		/// </summary>
		public virtual Flowable MatchCommentsAssignmentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
                return MatchCommentsAssignmentDot(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals })
                    );
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Z to the single right-hand operand, extending the frame that already holds X and
		/// Y; two or more remaining operands fail the match.
		/// </summary>
		public virtual Flowable BindCommentsValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MatchCommentsAssignmentDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindCommentsAssignmentDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two operands are required: for (DotMarker a b) X is bound to a and Y to b; any
		/// other count returns the empty stream.
		/// </summary>
		public virtual Flowable BindCommentsAssignmentDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same dot-access test as the assignment's left side, applied to the whole expression for
		/// the read case.
		/// </summary>
		public virtual Flowable MatchCommentsRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindCommentsReadDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable BindCommentsReadDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-argument binding as BindCommentsArgs, used by closure id 2.
		/// </summary>
		public virtual Flowable BindHelpFileArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MapHelpFile(Environment env, Globals globals)
		{
			return MapHelpFileCases(env, globals);
		}
		
		/// <summary>
		/// Mirrors MapCommentsCases, but each matched case first asks the function bound to
		/// CurrentProjectUsesHelp whether to upgrade; no match again returns Compound.nil.
		/// </summary>
		public virtual Flowable MapHelpFileCases(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
			
			Flowable t = null;
			Frame cframe = PairFrame.nil;
			if ((t = MatchHelpFileRead(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin(t.getHead());
				// Any head other than Globals.FALSE selects the upgrade. Otherwise
				// LogWasNotUpgradedFunc is called with HelpFileKey and the function it returns is
				// applied to the whole matched expression, which the matcher bound as Expr.
				return env.lookupVariable(LispSymbols.CurrentProjectUsesHelp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? MapHelpFileRead(env, globals) : env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc).apply(AppSettingAtoms.UnusedCompound27 ?? (AppSettingAtoms.UnusedCompound27 = new Compound(AppSettingAtoms.HelpFileKey, Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.Expr).crossCons(Compound.nil), null, globals);
			}
			
			else if ((t = MatchHelpFileAssignment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(t.getHead());
				return env.lookupVariable(LispSymbols.CurrentProjectUsesHelp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? MapHelpFileAssignment(env, globals) : env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc).apply(AppSettingAtoms.UnusedCompound27 ?? (AppSettingAtoms.UnusedCompound27 = new Compound(AppSettingAtoms.HelpFileKey, Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.Expr).crossCons(Compound.nil), null, globals);
			}
			
			else
			{
				t = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// The stream from AddHelpSupport is forced and its value discarded; only its evaluation
		/// matters here. The result assigns ToResArrow(FixHelpFileName(Z)) to Id
		/// UpgradeSupportHelpFile.
		/// </summary>
		public virtual Flowable MapHelpFileAssignment(Environment env, Globals globals)
		{
			env.lookupVariable(LispSymbols.AddHelpSupport).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(LispSymbols.AssignOp).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound26 ?? (AppSettingAtoms.UnusedCompound26 = new Compound(AppSettingAtoms.UpgradeSupportHelpFile, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.FixHelpFileName).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Unlike the comments matcher, each successful frame is also extended with Expr bound to
		/// the whole assignment (label 4), because the logging fallback needs the complete
		/// expression. exp here is still the caller's expression, since the functor check reassigns
		/// only its own parameter.
		/// </summary>
		public virtual Flowable MatchHelpFileAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable t = null;
			t = MatchHelpFileAssignmentEquals(exp, cframe, env, globals);
            return t.flatmap(
                new GenericInternalFunction(this, 4, new object[] { exp, env, globals })
                );
		}
		
		public virtual Flowable BindHelpFileAssignmentExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.Expr, (Flowable) exp));
			return cframe;
		}
		
		public virtual Flowable MatchHelpFileAssignmentEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker)) != null)
			{
				return MatchHelpFileAssignmentParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as MatchCommentsAssignmentParts; label 3 routes the remaining operands to
		/// BindHelpFileValue.
		/// </summary>
		public virtual Flowable MatchHelpFileAssignmentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
                return MatchHelpFileAssignmentDot(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })
                    );
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable BindHelpFileValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MatchHelpFileAssignmentDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindHelpFileAssignmentDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two operands bind X and Y; any other count fails.
		/// </summary>
		public virtual Flowable BindHelpFileAssignmentDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A matched read becomes just Id UpgradeSupportHelpFile, after AddHelpSupport is forced as
		/// in MapHelpFileAssignment.
		/// </summary>
		public virtual Flowable MapHelpFileRead(Environment env, Globals globals)
		{
			env.lookupVariable(LispSymbols.AddHelpSupport).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(LispSymbols.IdKeyword).apply(AppSettingAtoms.UnusedCompound26 ?? (AppSettingAtoms.UnusedCompound26 = new Compound(AppSettingAtoms.UpgradeSupportHelpFile, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Each dot-access frame is extended with Expr bound to the whole read expression through
		/// label 2.
		/// </summary>
		public virtual Flowable MatchHelpFileRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable t = null;
			t = MatchHelpFileReadDot(exp, cframe, env, globals);
            return t.flatmap(
                new GenericInternalFunction(this, 2, new object[] { exp, env, globals })
                );
		}
		
		public virtual Flowable BindHelpFileReadExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.Expr, (Flowable) exp));
			return cframe;
		}
		
		public virtual Flowable MatchHelpFileReadDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker)) != null)
			{
				return BindHelpFileReadDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable BindHelpFileReadDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closure id 1: exactly one argument, which must be a StringAtom; its character
		/// list is split into a prefix bound as First and a four-character tail.
		/// </summary>
		public virtual Flowable MatchHelpFileNameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return MatchHelpFileNameString(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MatchHelpFileNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchHelpFileNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable MatchHelpFileNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHelpFileNameSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a variable-length prefix followed by a tail accepted by MatchHlpExtension. The
		/// segment starts empty, with start and end both at iseg, and its end moves forward one
		/// character after each failed attempt. For a ten-character string whose last four
		/// characters match, the tail is tried at lengths 10 down to 5 and matches at 4, leaving
		/// First as the first six characters.
		/// </summary>
		public virtual Flowable MatchHelpFileNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame without First so the retry can bind a fresh SegmentAtom instead of
			// reusing one already returned.
			Frame cframeorig = cframe;
			Flowable t = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.First, (Flowable) segatom));
			while (exp != Compound.nil)
			{
				if ((t = MatchHlpExtension(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
                    // Returns the frame before setEnd runs again, so the returned First stays at
                    // this split; the promise with label 0 lazily resumes the search one character
                    // further with a new segment.
                    return t.interleave(
                        new GenericPromise(this, 0, new object[] { exp, iseg, cframeorig, env, globals })
                        );
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			// exp has reached Compound.nil here, so the tail is tried once more at the end of the
			// list.
			return MatchHlpExtension(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly four elements remain and they equal DotChar, LetterH, LetterL
		/// and LetterP in that order under equalp. The frame comes back unchanged, so First is the
		/// only binding the name match makes.
		/// </summary>
		public virtual Flowable MatchHlpExtension(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				if (!exp.car.equalp(AppSettingAtoms.DotChar))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(AppSettingAtoms.LetterH))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(AppSettingAtoms.LetterL))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(AppSettingAtoms.LetterP))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Appends DotChar, LetterC, LetterH and LetterM to the characters of First and passes the
		/// list to the function bound to StringSymbol; in the ten-character example the result is
		/// the six-character prefix followed by those four.
		/// </summary>
		public virtual Flowable BuildChmFileName(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.StringSymbol).apply(env.lookupVariable(LispSymbols.First).crossAppend(AppSettingAtoms.DotChar.crossCons(AppSettingAtoms.LetterC.crossCons(AppSettingAtoms.LetterH.crossCons(AppSettingAtoms.LetterM.crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Closure id 0 binds its single argument as Other, and ReturnOther gives it back
		/// unchanged.
		/// </summary>
		public virtual Flowable BindOtherArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Other, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public virtual Flowable ReturnOther(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.Other);
		}
		
		/// <summary>
		/// Continuation dispatch for the GenericInternalFunction and GenericPromise objects created
		/// in this class. Labels 2 to 5 receive the matched Frame in arg and read the saved
		/// expression, environment and globals from state in that order, label 1 keeps only globals
		/// in state[0], and label 0 restarts the segment search from the saved state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				
				case 5:  return  BindCommentsValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 4:  return  BindHelpFileAssignmentExpr((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 3:  return  BindHelpFileValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 2:  return  BindHelpFileReadExpr((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 1:  
					// Adjoins the frame to this closure's own environment rather than one saved in
					// state, storing it in the static InternalFunction.addjoinresult before
					// BuildChmFileName reads it.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					return BuildChmFileName(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 0:  
					return MatchHelpFileNameSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);;
			}
			return null;
		}
		
		/// <summary>
		/// Identifier for this subclass of ClosureAtom, because closures are reused.
		/// </summary>
		public  int closureid = 0;
		
		/// <summary>
		/// Only the id and the environment are kept; globals is not stored, so getcopy can pass
		/// null.
		/// </summary>
		public AppPropertyMappingClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the body selected by closureid, with t holding the argument match. When t is the
		/// empty stream the call did not fit, and the outcome depends on exp: the empty stream
		/// under CallXOperator, exp itself when it is a symbol, and OutOfTheLanguageException
		/// otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable t = null;
			switch (this.closureid)
			{
				
				case 4: 
					// Id 4 accepts no arguments; any argument makes the match fail.
					if (!(args == Compound.nil))
					{
						t = KStream.theEmptyStream;
						break;
					}
					
					t = PairFrame.nil;
					// An empty frame is adjoined, so the builder sees only the X and Z captured
					// when MapCommentsCases created this closure.
					result = BuildCommentsAssignment(env.adjoin(t.getHead()), globals);
					break;
				
				case 3: 
					t = BindCommentsArgs(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						result = MapComments(env.adjoin(t.getHead()), globals);
					}
					break;
				
				case 2: 
					t = BindHelpFileArgs(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						result = MapHelpFile(env.adjoin(t.getHead()), globals);
					}
					break;
				
				case 1: 
					t = MatchHelpFileNameArgs(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						// Under CallXOperator every name-match frame is turned into a new name
						// through label 1, giving a stream of results; otherwise only the head
						// frame is used and a single name is built.
						result = (exp == LispSymbols.CallXOperator)?t.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})):BuildChmFileName(env.adjoin(t.getHead()), globals);
						
					}
					break;
				
				case 0: 
					t = BindOtherArgs(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						result = ReturnOther(env.adjoin(t.getHead()), globals);
					}
					break;
				
			}
			if (t == KStream.theEmptyStream)
			{
				
				if (exp == LispSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// A copy keeps the id but closes over the given environment, so the same case body runs
		/// against different bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AppPropertyMappingClosure(closureid, env, null);
		}
	}
}
