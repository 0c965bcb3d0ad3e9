/*
 * Implements four pattern-matching query closures used when upgrading Visual Basic code, chosen by
 * closureid when apply runs. Each query matches its argument list against an expected shape, such
 * as an &id or &. term, by chaining Match and Bind methods that return either a binding Frame or
 * the empty stream. apply adjoins the resulting frame to the closure environment and calls an
 * Evaluate method, which looks up and applies other query functions by symbol. For the &. form,
 * the string inside &id is split at an underscore into component and event names through a segment
 * matcher that can resume lazily via call. Under the Callxoperator calling mode, every binding
 * frame is evaluated through flatmap instead of only the first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
	#region Synthetics

	/// <summary>
	/// A closure atom whose apply runs one of four queries; the captured env supplies every
	/// looked-up function and receives the match bindings.
	/// </summary>
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Entry match for closureid 3; succeeds only when the argument list has exactly one
		/// element whose shape is an AmpDotWith term.
		/// </summary>
		public Flowable MatchWithArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Both a nil list and a list with a non-nil cdr are rejected, so (a) passes while ()
			// and (a b) give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchAmpDotWith(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by the AmpDotWith functor,
		/// and the cast to Compound relies on that check.
		/// </summary>
		public Flowable MatchAmpDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpDotWith)) != null)
			{
				return BindWithSymbol(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolX to the functor's sole operand; a term with zero or several operands fails.
		/// </summary>
		public Flowable BindWithSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds an AmpDot of the first element of the with-expression stack and X, then asks
		/// IsusercontroleventcallQuery about it.
		/// </summary>
		public Flowable EvaluateWithCall(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsusercontroleventcallQuery).apply(env.lookupVariable(MigrationSymbols.AmpDot).apply(env.lookupVariable(MigrationSymbols.GetFirstElementFromWithExpressionStack).apply(((Compound) (Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SymbolX).crossCons(((Compound) (Compound.nil)))), null, globals).crossCons(((Compound) (Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry match for closureid 2; the same one-argument rule as MatchWithArgs, but the
		/// argument must be an AmpId term.
		/// </summary>
		public Flowable MatchAmpIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchAmpId(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpId)) != null)
			{
				return BindAmpIdSymbol(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds SymbolX to the single operand of the AmpId term.
		/// </summary>
		public Flowable BindAmpIdSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Qualifies X with the current module, as AmpDot(AmpId(CurrentModuleName), AmpId(X)), and
		/// passes that to IsusercontroleventcallQuery.
		/// </summary>
		public Flowable EvaluateAmpIdCall(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsusercontroleventcallQuery).apply(env.lookupVariable(MigrationSymbols.AmpDot).apply(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Compound) (Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.SymbolX).crossCons(((Compound) (Compound.nil))), null, globals).crossCons(((Compound) (Compound.nil)))), null, globals).crossCons(((Compound) (Compound.nil))), null, globals);
		}
		public Flowable MatchAmpDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchAmpDot(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry match for closureid 1; the sole argument must be an AmpDot term.
		/// </summary>
		public Flowable MatchAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpDot)) != null)
			{
				return BindAmpDotOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands: the first is bound to SymbolY (the qualifier) and the
		/// second to SymbolX (the member).
		/// </summary>
		public Flowable BindAmpDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Order matters here: Eventname is defined before SplitControlEventName runs, because
		/// BuildComponentName sets it, and Comptype stays nil unless a component name was found.
		/// </summary>
		public Flowable EvaluateAmpDotCall(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MigrationSymbols.Eventname, ((Flowable) (ControlEventAtoms.EmptyString)))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.Comptype, ((Flowable) (Compound.nil)))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.Compname, (SplitControlEventName(env, globals)))).forceAllSolutions();
			Flowable condResult;
			// condResult is TRUE only when NullQuery reports Compname as false; only then is
			// Comptype set to GetOnlyType of AmpDot(Y, AmpId(Compname)).
			if (env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.Compname).crossCons(((Compound) (Compound.nil))), null, globals).getHead() != (object) Globals.FALSE)
			{
				condResult = Globals.FALSE;
			}
			else
				condResult = Globals.TRUE;
			((object) condResult.getHead() == (object) Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.Comptype, env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.AmpDot).apply(env.lookupVariable(MigrationSymbols.SymbolY).crossCons(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.Compname).crossCons(((Compound) (Compound.nil))), null, globals).crossCons(((Compound) (Compound.nil)))), null, globals).crossCons(((Compound) (Compound.nil))), null, globals))).forceAllSolutions();
			// Returns FALSE unless Comptype is a VbUserType and IsAUsercontrolQuery accepts it;
			// otherwise returns IsAUserDefEventQuery on Comptype, Eventname and nil.
			return ((object) IsVbUserType(env, globals).getHead() != (object) Globals.FALSE ? ((object) env.lookupVariable(MigrationSymbols.IsAUsercontrolQuery).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(((Compound) (Compound.nil))), null, globals).getHead() == (object) Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsAUserDefEventQuery).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(env.lookupVariable(MigrationSymbols.Eventname).crossCons(((Sexp) (Compound.nil)).crossCons(((Compound) (Compound.nil))))), null, globals)) : Globals.FALSE);
		}
		/// <summary>
		/// Wraps MatchVbUserType as a boolean atom by testing the head of Comptype.
		/// </summary>
		public Flowable IsVbUserType(Environment env, Globals globals)
		{
			Sexp temp_exp;
			temp_exp = env.lookupVariable(MigrationSymbols.Comptype).getHead();
			Flowable bindingvalue = null;
			
			if ((bindingvalue = MatchVbUserType(temp_exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Matches without adding bindings, returning the unchanged frame when AMHelper.isType
		/// accepts expr as VbUserType.
		/// </summary>
		public Flowable MatchVbUserType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Expects X to be AmpId of a string and splits that string into component and event parts;
		/// any other shape yields nil for Compname.
		/// </summary>
		public Flowable SplitControlEventName(Environment env, Globals globals)
		{
			Sexp temp_exp;
			temp_exp = env.lookupVariable(MigrationSymbols.SymbolX).getHead();
			Flowable bindingvalue = null;
			Frame cframe = PairFrame.nil;
			
			if ((bindingvalue = MatchAmpIdName(temp_exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Only the first solution frame is used, and it binds CompName and EventName as
				// character segments.
				env = env.adjoin((Frame) bindingvalue.getHead());
				return BuildComponentName(env, globals);
			}
			return Compound.nil;
		}
		/// <summary>
		/// Stores the event part in Eventname and returns the component part, each built by
		/// applying StringText to the segment's characters.
		/// </summary>
		public Flowable BuildComponentName(Environment env, Globals globals)
		{
			env.setVariable(MigrationSymbols.Eventname, env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend(((Compound) (Compound.nil))), null, globals)).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(((Compound) (Compound.nil))), null, globals);
		}
		/// <summary>
		/// Accepts only an AmpId term and hands its operand list on.
		/// </summary>
		public Flowable MatchAmpIdName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpId)) != null)
			{
				return MatchSingleNameArg(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleNameArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchNameString(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-string operands fail; a string is matched as its character list.
		/// </summary>
		public Flowable MatchNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchNameChars(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound prevcomp = exp;
			
			return MatchComponentSegment(exp, prevcomp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for an underscore; CompName covers the characters from iseg up to the scan
		/// position. For Btn_Ok_Click the split at the first underscore fails because the event
		/// part Ok_Click holds an underscore, so the promise resumes and the split at the last
		/// underscore gives Btn and Click.
		/// </summary>
		public Flowable MatchComponentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindframe = cframe;
			Flowable result = null;
			// The segment is widened in place by setEnd on each step; a return at a match leaves
			// it ending at the underscore cell.
			SegmentAtom cchving = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.CompName, (Flowable) cchving));
			while (exp != (Compound) (Compound.nil))
			{
				if ((result = MatchUnderscoreSeparator(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					// The promise carries bindframe, which lacks the CompName binding, so the
					// resumed scan from exp.cdr builds a fresh segment.
					return result.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, bindframe, env, globals}));
				}
				else
					exp = exp.cdr;
				cchving.setEnd(exp);
			}
			// After the loop exp is nil, so this call yields the empty stream; a name with no
			// valid split fails.
			return MatchUnderscoreSeparator(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on an underscore, skips it and starts the event segment just after it.
		/// </summary>
		public Flowable MatchUnderscoreSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == (Compound) (Compound.nil) || !exp.car.equalp(((Sexp) (ControlEventAtoms.UnderscoreChar)))))
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchEventSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// EventName must run to the end of the list without another underscore; for example
		/// Ok_Click fails when the scan reaches its underscore.
		/// </summary>
		public Flowable MatchEventSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame bindframe = cframe;
			SegmentAtom cchving = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, (Flowable) cchving));
			while (exp != (Compound) (Compound.nil))
			{
				// On an underscore MatchEndOfList receives a non-nil list and so fails.
				if ((result = MatchNonUnderscore(exp.car, bindframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// The single-character test returns a plain frame, so this path keeps scanning
					// in the loop, and the flatmap branch resumes through call label 0.
					if (result.isSingletonStream())
					{
						bindframe = (Frame) result.getHead();
					}
					else
						return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));
				}
				else
					return MatchEndOfList(exp, cframe, env, globals);
				cchving.setEnd(exp);
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}
		/// <summary>
		/// The inverse of MatchUnderscore: it passes the frame through for any character except an
		/// underscore.
		/// </summary>
		public Flowable MatchNonUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchUnderscore(exp, cframe, env, globals) == (object) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Accepts only an exhausted list and returns the frame with both segment bindings.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp) (ControlEventAtoms.UnderscoreChar))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Entry for closureid 0; binds SymbolE to the single argument.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolE, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The body for closureid 0 ignores the binding and always answers FALSE.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

        /// <summary>
        /// Resumes deferred work: labels 4 to 2 evaluate a query under each frame from flatmap,
        /// label 1 resumes the component scan and label 0 resumes the event scan.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // The extended environment is kept in the static InternalFunction.addjoinresult
                // before evaluation; state[0] holds the Globals passed from apply.
                case 4:
                { 
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = EvaluateWithCall(InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
                case 3:
                { 
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = EvaluateAmpIdCall(InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
                case 2:
                { 
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = EvaluateAmpDotCall(InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
                case 1:
                {
                    // Restarts one cell past the position where the last split was tried, keeping
                    // the original segment start in state[1].
                    result = MatchComponentSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                }
                break;
                case 0:
                { 
                    // arg is the frame produced by the character match and replaces the frame that
                    // was captured.
                    result = MatchEventSegment(((Compound)state[0]), (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
                }
                break;
            }
            return result;
        }

		/// <summary>
		/// Selects the query that apply runs; the handled values are 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the match for closureid, then the matching Evaluate method; in a Callxoperator call
		/// every solution frame is evaluated through flatmap, otherwise only the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindingvalue = null;
			switch (closureid)
			{
				
				case 3:  bindingvalue = MatchWithArgs(args, env, globals); if (bindingvalue != (object) KStream.theEmptyStream)
				{	if (exp != (object) MigrationSymbols.Callxoperator)
					{
						result = EvaluateWithCall(env.adjoin((Frame) bindingvalue.getHead()), globals);
					}
					else
						result = bindingvalue.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));}
				break;
				
				case 2:  bindingvalue = MatchAmpIdArgs(args, env, globals); if (bindingvalue != (object) KStream.theEmptyStream)
				{	if (exp != (object) MigrationSymbols.Callxoperator)
					{
						result = EvaluateAmpIdCall(env.adjoin((Frame) bindingvalue.getHead()), globals);
					}
					else
						result = bindingvalue.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));}
				break;
				
				case 1:  bindingvalue = MatchAmpDotArgs(args, env, globals); if (bindingvalue != (object) KStream.theEmptyStream)
				{	if (exp != (object) MigrationSymbols.Callxoperator)
					{
						result = EvaluateAmpDotCall(env.adjoin((Frame) bindingvalue.getHead()), globals);
					}
					else
						result = bindingvalue.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));}
				break;
				
				// This case has no Callxoperator branch and always evaluates ReturnFalse with the
				// first frame.
				case 0:  bindingvalue = BindSingleArgument(args, env, globals); if (bindingvalue != (object)KStream.theEmptyStream)
				{
					result = ReturnFalse(env.adjoin((Frame) bindingvalue.getHead()), globals);}
				break;
			}
			// When the match fails, a Callxoperator call yields no solutions, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (bindingvalue == (object) KStream.theEmptyStream)
			{
				if (exp == (object) MigrationSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;}
				else if (exp is SymbolAtom)
				{
					result = exp;}
				else
				{
					throw new OutOfTheLanguageException(exp);}}
			return result;
		}

		/// <summary>
		/// The copy keeps the query selector but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}	
	#endregion
}
