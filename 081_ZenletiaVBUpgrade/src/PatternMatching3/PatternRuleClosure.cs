/*
 * Implements four rewrite rules, chosen by closureid in apply. Each rule matches an argument list
 * of s-expressions against a fixed shape and builds a replacement: it unwraps a Not form, turns a
 * CallMarker call plus a value into an AssignOp application, or rebuilds a VbObjectActivex object
 * of a dotted type, either rewriting its caption property or appending a default one. Every Match
 * method takes an expression and a Frame and returns a Flowable of extended frames, or
 * KStream.theEmptyStream when the shape does not fit. Multi-step matches chain through flatmap
 * with GenericInternalFunction continuations, which come back into call with a numeric label and a
 * captured state array. A Build method then runs on a frame adjoined to the closure's environment
 * and reads the bound pieces by their ParserSymbols keys.
 */
using System;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	[Serializable]
	public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3. The argument list must hold exactly one element, which is matched as a
		/// Not form starting from an empty frame. For args ((Not y)) the result is a frame binding
		/// Rest to y; for () or a two-element list it is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every rule starts matching from PairFrame.nil, so no bindings are carried in from
			// the caller.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localpairframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Not nil and a nil cdr means a list of exactly one element.
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return  MatchNotFunctor(exp.car, localpairframe0, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is a form headed by the given functor.
		/// The non-null result is cast to Compound so that its cdr, the form's argument list, can
		/// be matched next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Not)) != null)
			{
				return  MatchNotRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument after Not and binds it to Rest; (Not) and (Not a b) both
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, exp.car));
					// The extended frame is returned directly as the Flowable result, standing for
					// a single successful match.
					return  cframe;
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The rewrite is just the value bound to Rest, so (Not y) becomes y. env must already
		/// contain the match frame through adjoin, which apply and call label 13 do before calling
		/// this.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Rest);
		}
		/// <summary>
		/// Entry for rule 2. The first argument must be a CallMarker form, matched from an empty
		/// frame. Each frame it yields goes through call label 11 to MatchCallAssignValue with the
		/// remaining arguments. Example: ((CallMarker x (ParamList)) 5) binds Id to x and then
		/// Value to 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localpairframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 // The state array is captured as {rest of args, env, globals}; label 11 in call
				 // unpacks it in that order, so the two must change together.
				 return  MatchCallFunctor(exp.car, localpairframe0, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// What follows the call form must be exactly one element, which is bound to Value. An
		/// assignment with no value, or with extra trailing elements, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, exp.car));
					return  cframe;
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the first argument to be headed by CallMarker and hands that form's arguments
		/// to MatchCallIdAndParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallMarker)) != null)
			{
				return  MatchCallIdAndParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The call form's first argument is bound to Id whatever its shape. Exactly one more
		/// element must follow, and it must be an empty ParamList form. So (CallMarker x
		/// (ParamList)) matches, while (CallMarker x) and (CallMarker x (ParamList) y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallIdAndParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool tmpBool; 
			tmpBool = (System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
			if (!tmpBool)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Id, exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Fails when nothing follows the Id or when more than one element follows it.
			tmpBool = (System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
			if (!tmpBool)
			{
				return  MatchParamListFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element after the Id must be headed by ParamList; its arguments are then checked for
		/// emptiness.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamList)) != null)
			{
				return  MatchEmptyParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a ParamList with no arguments is accepted, so a call that passes parameters is not
		/// rewritten by this rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return  cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies whatever AssignOp is bound to in the environment to the two-element list (Id
		/// Value). AssignOp comes from the closure's environment, not from the match frame.
		/// crossCons builds the list right to left, ending in Compound.nil, and apply receives null
		/// as its expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallAssignResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  env.lookupVariable(ParserSymbols.AssignOp).apply(
			    env.lookupVariable(ParserSymbols.Id).crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for rule 1. The first argument must be the dotted type checked by MatchUpDownType.
		/// Each resulting frame goes through call label 9 to MatchObjectNameAndProperties, which
		/// receives the remaining arguments: the object name followed by its properties.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectWithCaptionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localpairframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 return  MatchUpDownType(exp.car, localpairframe0, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element after the type is bound to Name with no check on its shape. The rest
		/// is the property list, searched for a caption property.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectNameAndProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The segment start and the scan position are the same list cell, so S0 begins as an
			// empty segment.
			return  MatchPropertiesBeforeCaption(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Segment match that splits the property list around one caption property: S0 holds the
		/// properties before it, and S1, bound later, holds those after it. The SegmentAtom runs
		/// from iseg up to the current position and is widened with setEnd each time an element
		/// fails to be the caption. Example with (p1 c p2) where only c is a caption: p1 fails and
		/// S0 grows to (p1), then c succeeds and S1 becomes (p2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesBeforeCaption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame without S0, so the lazy retry through call label 8 binds a fresh S0
			// instead of stacking a second binding on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom localsegmentatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, localsegmentatom0));
			while ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					// A match at this position is returned at once, interleaved with a promise
					// that resumes the scan one element later. Every caption position is therefore
					// offered lazily as an alternative frame. For (c1 p c2), the split at c1 comes
					// first and the split at c2 later.
					if ((System.Object) (localflowable0 = MatchCaptionPropertyAndRest(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return  localflowable0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[]{exp, iseg, localframe0, env, globals}));
					}
					else
					{
						// The segment atom is already bound in cframe, so setEnd changes the S0
						// value seen by the next attempt. Each retry through label 8 builds its
						// own SegmentAtom, so a frame already returned keeps its S0 unchanged.
						exp = exp.cdr;
						localsegmentatom0.setEnd(exp);
					}
				}
			}
			{
				// Reached only when exp is nil. MatchCaptionPropertyAndRest returns the empty
				// stream for nil, so a property list with no caption property makes the rule fail.
				return  MatchCaptionPropertyAndRest(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches the current element as a caption property, then binds everything after it to S1
		/// through call label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaptionPropertyAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 return  MatchCaptionPropertyFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// S1 takes all remaining properties without examining them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindRemainingProperties(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The segment runs from exp to the end of the list (Compound.nil), so an empty remainder
		/// gives an empty S1. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				return  cframe;
			}
		}
		/// <summary>
		/// A caption property is a VbProp form; its arguments are checked by
		/// MatchCaptionPropertyArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaptionPropertyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return  MatchCaptionPropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The VbProp form must have exactly three arguments, and the first must equal CaptionName.
		/// The second argument is tested through MatchSameObjectName against the Name already in
		/// the frame before anything is bound. The third becomes DefValue1, which
		/// BuildObjectWithCaptionResult puts into the rebuilt caption property.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaptionPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool tmpBool; 
			// A wrong argument count rejects the form before any element is read.
			tmpBool = exp.Length() != 3; 
			if (!tmpBool)
			{
				tmpBool = (exp.car.equalp(SexpressionAtomTable.CaptionName) == false) ? true : false; 
				if (tmpBool)
				{
					return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					{
						// Steps past the CaptionName argument so that exp.car is the second
						// argument.
						exp = exp.cdr;
						tmpBool = (System.Object) MatchSameObjectName(exp.car, cframe, env, globals) == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						if (!tmpBool)
						{
							return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// Bkcolor takes the second argument and DefValue1 the third. exp is
							// advanced after each so that exp.car names the next argument.
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Bkcolor, exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefValue1, exp.car));
							exp = exp.cdr;
							return  cframe;
						}
					}
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads the Name binding that MatchObjectNameAndProperties added earlier, so it must run
		/// after that binding exists. It returns the frame unchanged when the stored name equals
		/// exp, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSameObjectName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getBinding(ParserSymbols.Name).firstValue().equalp(exp) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// Checks the dotted type form first, and only then binds the whole unmodified form to Type
		/// through call label 6, so the build step reuses the original expression. Expected shape:
		/// (TypeDotMarker (IdMarker MSComCtl2Name) (IdMarker UpDownName)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			localflowable0 = MatchTypeDotMarker(exp, cframe, env, globals);
			return  localflowable0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds Type to the complete type form captured in the state array, not to any of its
		/// parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
				return  cframe;
			}
		}
		/// <summary>
		/// The type must be headed by TypeDotMarker; its parts are then matched one by one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return  MatchTypeDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first dotted part must be an IdMarker of MSComCtl2Name. Frames that pass go through
		/// call label 5 to check that exactly one more part follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 return  MatchMSComCtl2IdMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one part must remain, and it must be an IdMarker of UpDownName; a type with
		/// three or more parts fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotLastPart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return  MatchUpDownIdMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second part must be headed by IdMarker; its content is checked by MatchUpDownName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return  MatchUpDownName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdMarker form must hold exactly one element, equal to UpDownName. The frame passes
		/// through unchanged and nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.UpDownName) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// The first part must be headed by IdMarker; its content is checked by MatchMSComCtl2Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMSComCtl2IdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return  MatchMSComCtl2Name(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdMarker form must hold exactly one element, equal to MSComCtl2Name. The frame
		/// passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMSComCtl2Name(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.MSComCtl2Name) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// Rebuilds the object as VbObjectActivex applied to (Type Name S0... caption S1...).
		/// crossAppend splices each property segment in place, while crossCons adds a single
		/// element. The new caption is VbProp applied to (CaptionName Name DefValue1), so its
		/// second argument is the object's own name. Example: with Name n, S0 (p1), DefValue1 v and
		/// S1 (p2), the result is VbObjectActivex(Type n p1 VbProp(CaptionName n v) p2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildObjectWithCaptionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  env.lookupVariable(ParserSymbols.VbObjectActivex).apply(
			    env.lookupVariable(ParserSymbols.Type).crossCons(
			        env.lookupVariable(ParserSymbols.Name).crossCons(
			            env.lookupVariable(ParserSymbols.S0).crossAppend(
			                env.lookupVariable(ParserSymbols.VbProp).apply(
			                    SexpressionAtomTable.CaptionName.crossCons(
			                        env.lookupVariable(ParserSymbols.Name).crossCons(
			                            env.lookupVariable(ParserSymbols.DefValue1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
			                    env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Entry for rule 0. It uses the same type check as rule 1, but through the ForDefault
		/// copies and call labels 1 and 0. Frames then go through call label 3 to
		/// MatchObjectNameAndPropertyList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectWithoutCaptionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localpairframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 return  MatchUpDownTypeForDefault(exp.car, localpairframe0, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the first element after the type, then scans the rest, which must contain
		/// no caption property at all.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectNameAndPropertyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return  MatchPropertiesWithoutCaption(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Properties to a segment from iseg that grows over the elements accepted so far.
		/// Each element is tested against localframe0, the frame without the Properties binding.
		/// The first caption property ends the scan in failure, because MatchEndOfProperties
		/// accepts only nil. Example: for (p1 p2) both elements pass and Properties covers (p1 p2);
		/// for (p1 c) the scan stops at c and the rule fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesWithoutCaption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe0 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom localsegmentatom0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Properties, localsegmentatom0));
			while ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					// The element test is a negation: it succeeds only when exp.car is not a
					// caption property.
					if ((System.Object) (localflowable0 = MatchNonCaptionProperty(exp.car, localframe0, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = exp.cdr;
						// When the test yields one frame, the loop carries on in place with that
						// frame. Otherwise each frame resumes the scan at the next element through
						// call label 2, which starts a new call with the same iseg and so a new
						// segment over the elements consumed so far.
						if (localflowable0.isSingletonStream())
						{
							localframe0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) localflowable0.getHead();
						}
						else
						{
							return  localflowable0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{exp, iseg, env, globals}));
						}
					}
					else
					{
						// The current element is a caption property. exp is not nil here, so
						// MatchEndOfProperties returns the empty stream.
						return  MatchEndOfProperties(exp, cframe, env, globals);
					}
					// Widens the Properties segment over the element just accepted.
					localsegmentatom0.setEnd(exp);
				}
			}
			{
				// The loop ran out of elements, so the list held no caption, and cframe is
				// returned with Properties covering the whole list.
				return  MatchEndOfProperties(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Negation match: it returns the frame unchanged when exp is not a caption property and
		/// fails when it is. Any frame that MatchCaptionFunctor produces is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonCaptionProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) MatchCaptionFunctor(exp, cframe, env, globals) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// Succeeds only at the end of the property list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return  cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbProp head test as MatchCaptionPropertyFunctor, used by rule 0 to recognise a
		/// caption without binding anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaptionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return  MatchCaptionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape test as MatchCaptionPropertyArgs, but it neither compares the name nor binds:
		/// any VbProp with exactly three arguments whose first equals CaptionName counts as a
		/// caption. The three cdr steps leave the returned frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaptionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool tmpBool; 
			tmpBool = exp.Length() != 3; 
			if (!tmpBool)
			{
				tmpBool = (exp.car.equalp(SexpressionAtomTable.CaptionName) == false) ? true : false; 
				if (tmpBool)
				{
					return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					{
						exp = exp.cdr;
						exp = exp.cdr;
						exp = exp.cdr;
						return  cframe;
					}
				}
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 copy of MatchUpDownType. It checks the dotted type, then binds the whole form to
		/// Type through call label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownTypeForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			localflowable0 = MatchTypeDotMarkerForDefault(exp, cframe, env, globals);
			return  localflowable0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds Type to the complete type form captured in the state array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
				return  cframe;
			}
		}
		/// <summary>
		/// Rule 0 copy of MatchTypeDotMarker, requiring the TypeDotMarker head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotMarkerForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return  MatchTypeDotPartsForDefault(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 copy of MatchTypeDotParts: the first part must be an IdMarker of MSComCtl2Name,
		/// and the rest goes through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotPartsForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				 return  MatchMSComCtl2IdMarkerForDefault(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one further part must follow, and it must be an IdMarker of UpDownName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotLastPartForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return  MatchUpDownIdMarkerForDefault(exp.car, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the IdMarker head on the last dotted part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownIdMarkerForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return  MatchUpDownNameForDefault(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdMarker must hold exactly one element, equal to UpDownName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpDownNameForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.UpDownName) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// Requires the IdMarker head on the first dotted part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMSComCtl2IdMarkerForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return  MatchMSComCtl2NameForDefault(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdMarker must hold exactly one element, equal to MSComCtl2Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMSComCtl2NameForDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car.equalp(SexpressionAtomTable.MSComCtl2Name) == false)
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return  cframe;
			}
		}
		/// <summary>
		/// Builds VbObjectActivex applied to (Type Name Properties... caption), appending after all
		/// existing properties a caption VbProp(CaptionName Name FALSE) whose value is
		/// Globals.FALSE. Example: Name n and Properties (p1 p2) give VbObjectActivex(Type n p1 p2
		/// VbProp(CaptionName n FALSE)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildObjectWithDefaultCaptionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  env.lookupVariable(ParserSymbols.VbObjectActivex).apply(
			    env.lookupVariable(ParserSymbols.Type).crossCons(
			        env.lookupVariable(ParserSymbols.Name).crossCons(
			            env.lookupVariable(ParserSymbols.Properties).crossAppend(
			                env.lookupVariable(ParserSymbols.VbProp).apply(
			                    SexpressionAtomTable.CaptionName.crossCons(
			                        env.lookupVariable(ParserSymbols.Name).crossCons(
			                            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise. label selects
		/// the step, and state holds the values captured when the continuation was created, in the
		/// order each case unpacks them. For match steps, arg is the frame produced by the previous
		/// step. For the build labels 13, 12, 10 and 4, the frame is taken from arg.getHead() and
		/// adjoined to this closure's env. Label 8 is the promise from MatchPropertiesBeforeCaption
		/// and does not read arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			switch (label)
			{
				
				case 13: 
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult, a field shared by every instance, before the
					// build step reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					localflowable0 = BuildNotResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 12: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					localflowable0 = BuildCallAssignResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 11: 
					// state is {rest of args, env, globals} as captured in MatchCallAssignArgs.
					localflowable0 = MatchCallAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 10: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					localflowable0 = BuildObjectWithCaptionResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 9: 
					localflowable0 = MatchObjectNameAndProperties((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 8: 
					// Resumes the caption search one element past the earlier success, starting
					// again from the frame without S0, with the original segment start iseg.
					localflowable0 = MatchPropertiesBeforeCaption(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 7: 
					localflowable0 = MatchRemainingProperties((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 6: 
					// state[0] is the whole type form captured by MatchUpDownType.
					localflowable0 = BindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 5: 
					localflowable0 = MatchTypeDotLastPart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 4: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					localflowable0 = BuildObjectWithDefaultCaptionResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 3: 
					localflowable0 = MatchObjectNameAndPropertyList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 2: 
					// state is {next position, iseg, env, globals}; arg is one of the several
					// frames the element test produced.
					localflowable0 = MatchPropertiesWithoutCaption((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				
				case 1: 
					localflowable0 = BindTypeForDefault((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 0: 
					localflowable0 = MatchTypeDotLastPartForDefault((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				return localflowable0;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; getcopy carries it into the copy.
		/// </summary>
		public System.Int32 closureid = 0;
		/// <summary>
		/// Stores the rule selector and passes env to the ClosureAtom base; the build steps resolve
		/// AssignOp, VbProp and VbObjectActivex through the env used in apply and call.
		/// </summary>
		public PatternRuleClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			:base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp acts as a mode flag. When it is the
		/// Callxoperator symbol, every matching frame is built lazily through flatmap. Otherwise
		/// only the first frame is adjoined and built at once. Example: rule 3 with args ((Not y))
		/// and any other exp returns y directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable0 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localflowable1 = null;
			bool tmpBool;
			
			switch (closureid)
			{
				
				case 3: 
					localflowable1 = MatchNotArgs(args, env, globals);
					tmpBool = (System.Object) localflowable1 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					if (!tmpBool)
					{
						tmpBool = (System.Object) exp == (System.Object) ParserSymbols.Callxoperator; 
						if (!tmpBool)
						{
							// Only the head frame is used here, so later alternatives, such as
							// other caption positions found by rule 1, are not built.
							localflowable0 = BuildNotResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localflowable1.getHead()), globals);
						}
						else
						{
							 // The only state the build continuation needs is globals; the frame
							 // arrives as the flatmap argument.
							 localflowable0 = localflowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new System.Object[]{globals}));
						}
					}
					break;
				
				case 2: 
					localflowable1 = MatchCallAssignArgs(args, env, globals);
					tmpBool = (System.Object) localflowable1 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					if (!tmpBool)
					{
						tmpBool = (System.Object) exp == (System.Object) ParserSymbols.Callxoperator; 
						if (!tmpBool)
						{
							localflowable0 = BuildCallAssignResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localflowable1.getHead()), globals);
						}
						else
						{
							 localflowable0 = localflowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new System.Object[]{globals}));
						}
					}
					break;
				
				case 1: 
					localflowable1 = MatchObjectWithCaptionArgs(args, env, globals);
					tmpBool = (System.Object) localflowable1 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					if (!tmpBool)
					{
						tmpBool = (System.Object) exp == (System.Object) ParserSymbols.Callxoperator; 
						if (!tmpBool)
						{
							localflowable0 = BuildObjectWithCaptionResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localflowable1.getHead()), globals);
						}
						else
						{
							 localflowable0 = localflowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new System.Object[]{globals}));
						}
					}
					break;
				
				case 0: 
					localflowable1 = MatchObjectWithoutCaptionArgs(args, env, globals);
					tmpBool = (System.Object) localflowable1 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					if (!tmpBool)
					{
						tmpBool = (System.Object) exp == (System.Object) ParserSymbols.Callxoperator; 
						if (!tmpBool)
						{
							localflowable0 = BuildObjectWithDefaultCaptionResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localflowable1.getHead()), globals);
						}
						else
						{
							 localflowable0 = localflowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[]{globals}));
						}
					}
					break;
				}
				// Failure handling shared by all rules. With Callxoperator, the empty stream
				// reports no match. Otherwise a symbol in exp is returned unchanged as the result,
				// and any other exp raises OutOfTheLanguageException.
				tmpBool = (System.Object) localflowable1 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				if (tmpBool)
				{
					tmpBool = (System.Object) exp == (System.Object) ParserSymbols.Callxoperator; 
					if (tmpBool)
					{
						localflowable0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						tmpBool = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom; 
						if (tmpBool)
						{
							localflowable0 = exp;
						}
						else
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
			return localflowable0;
		}
		/// <summary>
		/// Makes a closure that runs the same rule against a different environment; globals is
		/// passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
				return  new PatternRuleClosure(closureid, env, null);
		}
	}
}
