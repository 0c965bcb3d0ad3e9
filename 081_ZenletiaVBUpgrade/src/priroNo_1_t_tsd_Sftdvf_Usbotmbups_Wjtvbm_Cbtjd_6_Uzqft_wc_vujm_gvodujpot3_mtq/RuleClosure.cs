/*
 * Implements one rule closure whose apply method picks one of four behaviours by closureid; each
 * behaviour pattern-matches s-expression arguments and then either builds a result or looks one
 * up. Matching methods signal failure with KStream.theEmptyStream and success with a Frame of
 * bindings. Patterns with several operands chain through flatmap with numbered
 * GenericInternalFunction continuations. Alternative patterns are merged lazily with interleave
 * and numbered GenericPromise objects, and both kinds of continuation call back into call(label,
 * state, arg). Ids 3 and 1 adjoin the match frame to the closure environment and compute a value,
 * while ids 2 and 0 answer CoordUnknown for any single argument. Applied with CallXOperator, ids 3
 * and 1 process every matching frame rather than only the first, and a failed match yields an
 * empty stream instead of returning the symbol or throwing.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	#region C# ClosureDef Class Declaration
	/// <summary>
	/// Closure whose behaviour is fixed by closureid. Most of its matching methods share one
	/// calling convention: they take the expression to inspect, the frame built so far, the
	/// environment and the globals. They return KStream.theEmptyStream to signal that the shape did
	/// not fit, or the frame extended with new bindings, possibly as a stream of frames when a
	/// flatmap or interleave is involved.
	/// </summary>
	[global::System.Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region C# Functions
		/// <summary>
		/// Entry matcher for closureid 3, starting from an empty PairFrame so the bindings describe
		/// this call alone. It succeeds only when args holds exactly one element and that element
		/// is a FuncallKeyword form whose operands pass BindFirstArgument. For example, one
		/// FuncallKeyword form with operands r and e, where r passes the PCoordConvReference type
		/// test, yields a frame binding IntExp to e and ExtraParams to a segment over the empty
		/// rest. Two arguments, or none, give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// b is true when args is empty or has more than one element, that is, for every count
			// other than exactly one.
			bool b=(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||                 !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// Only a single argument reaches the functor match. Any other count returns
			// theEmptyStream, which apply treats as no match.
			return ((!b) ?
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchFunctorHead(exp.car,cframe,env,globals)) :
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}//Closure flowable
		/// <summary>
		/// Tests that exp is a FuncallKeyword form and passes its operand list, together with the
		/// unchanged frame, to BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			// wfeFunctorCheckExpression yields null when exp is not a form with the given functor.
			// Otherwise its result is cast to Compound and its cdr is the operand list. Every
			// Match method below repeats this convention with a different functor symbol.
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.FuncallKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Consumes the operand list from left to right. The first operand is only type-checked and
		/// never bound, the second is bound to IntExp, and everything after it becomes the
		/// ExtraParams segment. At least two operands are required; with zero or one the method
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty operand list fails at once, before any type test.
			bool b=(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(b)
			{
				// AMHelper.isType decides, in this environment and with these globals, whether the
				// first operand counts as a PCoordConvReference. A false answer rejects the whole
				// call.
				b=Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.PCoordConvReference,exp.car,env,globals);
				if(!(b))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}//if
				// Step past the type-checked operand so the next test sees the second operand at
				// exp.car.
				exp=exp.cdr;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
			
			// A second operand is required, so a FuncallKeyword form with only the type-checked
			// operand fails here.
			b=(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(b)
			{
				// The second operand is stored as it is, unevaluated, under IntExp.
				// ResolveRuleBody later reads it back with lookupVariable and getHead and
				// pattern-matches it.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IntExp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
			
			// Whatever operands remain, possibly none, are handed on as the variadic tail of the
			// call.
			return (this.BindRestSegment(exp,exp,cframe,env,globals));
		}//Closure flowable
		/// <summary>
		/// Binds ExtraParams to a SegmentAtom built from exp and Compound.nil and returns the
		/// extended frame. It has no failing branch. When exactly two operands were given, exp is
		/// already Compound.nil and the segment is built from that, so such a call still matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExtraParams,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}//Closure flowable
		/// <summary>
		/// Body of closureid 3, run in the closure environment adjoined with the match frame. It
		/// delegates directly to ResolveRuleBody. Both apply and continuation label 13 reach the
		/// body through this method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.ResolveRuleBody(env,globals));
		}//Closure flowable
		/// <summary>
		/// Reads the expression bound to IntExp and tries four shapes in a fixed order, stopping at
		/// the first that yields a frame. The shapes are: a DotKeyword form of two IdKeyword forms;
		/// a DotKeyword form whose first operand is a WithJokerKeyword around an IdKeyword form; a
		/// DotKeyword form whose first operand is a WithJokerKeyword around a one-operand
		/// DotKeyword form; and a bare IdKeyword form. The first three bind Obj and Prop and the
		/// last binds only Prop. If none matches, the result is CoordUnknown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead turns the IntExp binding into the single s-expression that the matchers
			// below inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolNames.IntExp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The tests are ordered, and the first non-empty match wins. Only the head frame of
			// cstream is adjoined, so any further frames that shape might produce are not used.
			bool b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.MatchAltHead(exp,cframe,env,globals))));
			if(b)
			{
				// Adjoining the match frame makes Obj and Prop visible to the lookups on the next
				// line.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
				// Rebuilds the dot expression from the bound parts. IdMarker is applied to Obj and
				// to Prop, the two results are consed into a two-element list, DotMarker is
				// applied to that list, and its value becomes the single argument of GetScaleMode.
				// For example, Obj bound to a and Prop bound to b gives GetScaleMode applied to
				// DotMarker over IdMarker of a and IdMarker of b.
				return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}//if
			else
			{
				// Second shape: the first operand is a WithJokerKeyword form wrapping an IdKeyword
				// form. It is tried only after the first shape yielded nothing.
				b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.MatchSecondFunctor(exp,cframe,env,globals))));
				if(b)
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
					// Same construction as the first branch, so the WithJokerKeyword wrapper does
					// not appear in the result: both shapes produce GetScaleMode over DotMarker of
					// IdMarker(Obj) and IdMarker(Prop).
					return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				}//if
				else
				{
					// Third shape: the first operand is a WithJokerKeyword form wrapping a
					// DotKeyword form with one operand.
					b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.MatchAltFunctor(exp,cframe,env,globals))));
					if(b)
					{
						env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
						// Unlike the first two branches, Obj is wrapped with DotMarker instead of
						// IdMarker. The argument therefore becomes DotMarker over DotMarker(Obj)
						// and IdMarker(Prop), keeping the inner dot form of the matched
						// expression.
						return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					}//if
					else
					{
						// Fourth shape: a bare IdKeyword form with exactly one operand, which
						// binds only Prop.
						b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.MatchOperandFunctor(exp,cframe,env,globals))));
						if(b)
						{
							env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
							// No object appears in this shape, so the value of CurrentModuleName
							// is wrapped with IdMarker and used in the object position:
							// GetScaleMode over DotMarker of IdMarker(CurrentModuleName) and
							// IdMarker(Prop).
							return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
						}//if
						else
						{
							// No shape matched. The head of the empty PairFrame is adjoined,
							// following the same step as the other branches, so no binding is
							// added, and the value of CoordUnknown is returned.
							cstream=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
							return env.lookupVariable(SymbolNames.CoordUnknown);
						}//else
						
					}//else
					
				}//else
				
			}//else
			
		}//Closure flowable
		/// <summary>
		/// Matches the fourth ResolveRuleBody shape, an IdKeyword form, and passes its operands to
		/// BindOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand of the IdKeyword form. This shape binds no Obj.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard is the one-element test used throughout the class: it passes when exp is
			// non-empty and exp.cdr is empty. A list holding just p passes; an empty list and a
			// list p q both return theEmptyStream.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matches the third ResolveRuleBody shape, a DotKeyword form whose operands go to
		/// MapAltOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapAltOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matches the first operand with MatchFirstFunctor. Then, for each frame that step yields,
		/// flatmap continues with label 12, which calls MatchHeadOperand on the remaining operands
		/// using that frame. This method checks only that the operand list is non-empty;
		/// MatchHeadOperand enforces that exactly one operand follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapAltOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array holds exp.cdr, env and globals in that order. call reads them
				// back as state[0], state[1] and state[2] and takes the frame from arg, so this
				// layout and label 12 must stay in step with that case.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchFirstFunctor(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Second operand of the third shape. It must be the only remaining operand and is matched
		/// by MatchOperandHead; a third operand fails the shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchOperandHead(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Tests for the IdKeyword functor and passes its operands to BindOperandTail with the
		/// frame that already holds Obj.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand of the IdKeyword form, on top of the frame from the
		/// first operand, so the resulting frame carries both Obj and Prop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand of the third shape must be a WithJokerKeyword form; its operand list
		/// goes to MatchFirstOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.WithJokerKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchFirstOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The WithJokerKeyword form must wrap exactly one element, which MatchFirstHead then
		/// examines.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchFirstHead(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The wrapped element must itself be a DotKeyword form; its operands go to
		/// BindFirstOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The inner DotKeyword form must have exactly one operand, which is bound to Obj without
		/// any further check on its form. ResolveRuleBody's third branch rebuilds it with
		/// DotMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matches the second ResolveRuleBody shape. It tests the same DotKeyword functor as
		/// MatchAltHead and MatchAltFunctor, but its operands are checked differently by
		/// MapSecondOperands. ResolveRuleBody reaches it only after MatchAltHead yielded nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapSecondOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchTailOperands. Then continuation label 11 runs
		/// MatchTailHead on the remaining operands for each frame produced, carrying exp.cdr, env
		/// and globals in the state array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSecondOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchTailOperands(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Exactly one operand may remain after the first, and it must be an IdKeyword form matched
		/// by MatchTailFunctor. Three or more operands make the second shape fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchTailFunctor(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Tests for the IdKeyword functor and hands its operands to BindTailOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindTailOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand, extending the frame that already binds Obj.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand of the second shape must be a WithJokerKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.WithJokerKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchTailList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The WithJokerKeyword form must wrap exactly one element, which MatchTailItem examines.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchTailItem(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The wrapped element must be an IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindTailItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Obj to the single operand of the wrapped IdKeyword form. For example, a
		/// WithJokerKeyword form around an IdKeyword form with operand o yields Obj bound to o.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matches the first ResolveRuleBody shape, which is tried before all the others: a
		/// DotKeyword form whose operands are handed to MapAltHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapAltHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchAltSecond. Then continuation label 10 runs
		/// MatchAltTail on the remaining operands for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapAltHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchAltSecond(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Exactly one more operand is allowed. A DotKeyword form with IdKeyword a and IdKeyword b
		/// passes, while a third operand makes the whole first shape fail, and ResolveRuleBody
		/// moves on to the next test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchAltItem(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The second operand must be an IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindAltOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand of the second IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand must be an IdKeyword form. This requirement separates the first shape
		/// from the second and third, whose first operand is a WithJokerKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdKeyword)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindAltSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Obj to the single operand of the first IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matcher for closureid 2. It accepts any argument list with exactly one element, without
		/// inspecting the element, and returns an empty PairFrame, so the match adds no bindings.
		/// Lists of any other length return theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrameResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return acc;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Body of closureid 2: returns whatever CoordUnknown is bound to in the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.CoordUnknown);
		}//Closure flowable
		/// <summary>
		/// Matcher for closureid 1. It requires exactly one argument and returns the stream of
		/// frames that InterleaveFrames produces for it, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.InterleaveFrames(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Runs the three alternative patterns through InterleaveOperands. Then, through
		/// continuation label 8, it adds a binding of Exp to each resulting frame. The state
		/// carries exp itself, so Exp later refers to the whole matched argument, not to one of its
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable c=null;
			c=(this.InterleaveOperands(exp,cframe,env,globals));
			return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new Object[]{exp,env,globals}));
		}//Closure flowable
		/// <summary>
		/// Binds Exp to the matched argument, which EvaluateBranch later reads back. It is reached
		/// only through label 8 and has no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}//Closure flowable
		/// <summary>
		/// Merges three alternatives lazily. MatchSymbolHead runs at once; a promise with label 7
		/// later runs MatchSymbolTail, interleaved with a further promise, label 6, for
		/// MatchSymbolOperand. Each alternative starts from the same incoming frame, kept as
		/// cframe1. An argument may satisfy more than one alternative. For example, a DotMarker
		/// form of WithJokerMarker o and IdMarker p matches the first alternative, binding Obj to
		/// o, and also the second, binding Obj to the whole WithJokerMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable c=null;
			c=(this.MatchSymbolHead(exp,cframe,env,globals));
			// The promise state holds exp, cframe1, env and globals. Cases 7 and 6 of call read
			// them as state[0] to state[3] and ignore arg.
			return c.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new Object[]{exp,cframe1,env,globals}));
		}//Closure flowable
		/// <summary>
		/// Promise target for label 6: the last alternative, MatchSymbolOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.MatchSymbolOperand(exp,cframe,env,globals));
		}//Closure flowable
		/// <summary>
		/// Promise target for label 7: the middle alternative, MatchSymbolTail. call interleaves
		/// its result with the label 6 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardPromiseAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.MatchSymbolTail(exp,cframe,env,globals));
		}//Closure flowable
		/// <summary>
		/// Third alternative: an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSymbolOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand of the IdMarker form. This alternative binds no Obj,
		/// and EvaluateBranch's first test catches the same form later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Second alternative: a DotMarker form whose operand list is handled entirely by
		/// BindSymbolTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSymbolTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Obj to the first operand, whatever its form. It then requires exactly one more
		/// operand, which must be an IdMarker form. For a DotMarker form of o and IdMarker p, the
		/// frame binds Obj to o and Prop to p. With one operand, or with three, it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool b=(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(b)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
			
			// b is true unless exactly one operand remains after the Obj operand.
			b=(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if(!(b))
			{
				return (this.MatchSymbolItem(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The last operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSymbolItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single operand of that IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// First alternative: a DotMarker form whose operands go to MapSymbolOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapSymbolOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchClauseHead. Then continuation label 5 runs
		/// MatchFirstClause on the remaining operands for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSymbolOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchClauseHead(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Exactly one operand may follow the first, and it is matched by MatchClauseFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchClauseFunctor(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// That operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindClauseOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the IdMarker form's single operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand must be a WithJokerMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.WithJokerMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Obj to the WithJokerMarker form's single operand. BindSymbolTail, by contrast,
		/// binds the whole first operand, wrapper included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Body of closureid 1. It first defines ObjExp as the result of EvaluateBranch and forces
		/// every solution, so the value exists before the predicate looks it up. It then asks
		/// IsControlOnFormPredicate about ObjExp. When the predicate holds, the rest of the work
		/// happens in ExecuteSubprogram; otherwise the answer is CoordUnknown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ObjExp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.EvaluateBranch(env,globals))))).forceAllSolutions();
			// The inner conditional turns the predicate's answer into its negation: anything other
			// than FALSE becomes FALSE, and FALSE becomes TRUE. The outer conditional picks
			// ExecuteSubprogram when that negation is FALSE. The net effect is that a predicate
			// result other than FALSE runs ExecuteSubprogram, while FALSE returns the value of
			// CoordUnknown.
			return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.IsControlOnFormPredicate).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) :
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ExecuteSubprogram(env,globals)) :
				env.lookupVariable(SymbolNames.CoordUnknown);
		}//Closure flowable
		/// <summary>
		/// Defines four variables in order, forcing each with forceAllSolutions before the next
		/// step looks it up. ObjType comes from the SymbolTable GetType operation on ObjExp,
		/// ObjTypeName from ResolveAlternative, then ObjName, then Result from GetObjDesignProp on
		/// ObjName and ScaleModeAtom. The order is required: ResolveAlternative reads ObjType, the
		/// ObjName choice reads ObjTypeName, and Result reads ObjName. When
		/// IsCurrentModuleMemberPredicate holds for ObjExp and ObjTypeName, ObjName is StringAppend
		/// of CurrentModuleName, DotAtom and the IdName of ObjExp; otherwise it is the
		/// FormatExpression GetExpr result for ObjExp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSubprogram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ObjType,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetType,env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ObjTypeName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ResolveAlternative(env,globals))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.IsCurrentModuleMemberPredicate).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons(env.lookupVariable(SymbolNames.ObjTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ObjName,env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotAtom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IdName,env.lookupVariable(SymbolNames.ObjExp)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))) :
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.ObjName,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr,env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ObjExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.Result,env.lookupVariable(SymbolNames.GetObjDesignProp).apply(env.lookupVariable(SymbolNames.ObjName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ScaleModeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
			// Result is returned as it is unless NullPredicate answers something other than FALSE
			// for it; in that case the value bound to CoordTwip is returned instead.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
				env.lookupVariable(SymbolNames.Result) :
				env.lookupVariable(SymbolNames.CoordTwip);
		}//Closure flowable
		/// <summary>
		/// Reads the head of ObjType. If it is a TypeMarker form with exactly one operand, it
		/// returns that operand through the NameType binding. Any other value, including a
		/// TypeMarker form with zero or two operands, yields EmptyStringAtom, which then becomes
		/// ObjTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolNames.ObjType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==(cstream=(this.MatchAlternativeHead(exp,cframe,env,globals)))))
			{
				// Only the first match frame is adjoined, making NameType visible for the lookup
				// below.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
				return env.lookupVariable(SymbolNames.NameType);
			}//if
			else
			{
				return VbUpgradeAtoms.EmptyStringAtom;
			}//else
		}//Closure flowable
		/// <summary>
		/// Tests for the TypeMarker functor and hands the operand list to BindAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.TypeMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds NameType to the TypeMarker form's single operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Computes the value for ObjExp from the expression bound to Exp, testing three cases in
		/// order. A one-operand IdMarker form is resolved to a name through a chain of helper
		/// calls. A DotMarker form whose first operand is an empty MeMarker form, a WithJokerMarker
		/// around one, or an IdMarker of UserControlAttributeAtom gives IdMarker applied to
		/// CurrentModuleName. Anything else returns the value Obj has in the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exp was bound by BindFrameEntry during the closureid 1 match, so this is the whole
			// original argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolNames.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First test: an IdMarker form with exactly one operand.
			bool b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.MatchBranchRoot(exp,cframe,env,globals))));
			if(b)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
				// Read from the inside out: PropCompleteDotName is applied to Exp, the
				// FormatExpression GetExpr operation to that result, GetLeftSide to the next
				// result, and finally the SymbolTable CompleteNameToDot operation. Each step
				// receives a one-element argument list built with crossCons onto Compound.nil.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.CompleteNameToDot,env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr,env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.PropCompleteDotName).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}//if
			else
			{
				// Second test: the three dot forms merged by InterleaveBranch. A non-empty stream
				// is enough to take this branch, and the value returned below depends only on
				// CurrentModuleName.
				b=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(cstream=(this.InterleaveBranch(exp,cframe,env,globals))));
				if(b)
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
					// Wraps the value of CurrentModuleName with IdMarker, so every accepted dot
					// form maps to the same result.
					return env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				}//if
				else
				{
					// Fallback: only the empty frame is adjoined, so Obj is looked up in the
					// environment as it stands, which includes the frame from the closureid 1
					// match.
					cstream=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cstream.getHead());
					return env.lookupVariable(SymbolNames.Obj);
				}//else
				
			}//else
			
		}//Closure flowable
		/// <summary>
		/// Lazily merges three dot-form alternatives that all start from the same incoming frame,
		/// kept as cframe1. MatchBranchRest runs at once; through promise label 4 comes
		/// MatchBranchTail, interleaved through promise label 3 with MatchBranchHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable c=null;
			c=(this.MatchBranchRest(exp,cframe,env,globals));
			return c.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new Object[]{exp,cframe1,env,globals}));
		}//Closure flowable
		/// <summary>
		/// Promise target for label 3: the last alternative, MatchBranchHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.MatchBranchHead(exp,cframe,env,globals));
		}//Closure flowable
		/// <summary>
		/// Promise target for label 4: MatchBranchTail. call interleaves its result with the label
		/// 3 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardBranchAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.MatchBranchTail(exp,cframe,env,globals));
		}//Closure flowable
		/// <summary>
		/// Third alternative: a DotMarker form whose first operand is checked by MatchBranchFunctor
		/// and whose rest continues through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapBranchOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchBranchFunctor. Then continuation label 2 runs
		/// BindBranchOperand on the remaining operands for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapBranchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchBranchFunctor(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single remaining operand without checking its form. A DotMarker form
		/// of IdMarker UserControlAttributeAtom and any one second operand is therefore accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand must be an IdMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.CheckBranchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Accepts only when the IdMarker form has exactly one operand that is equalp to
		/// VbUpgradeAtoms.UserControlAttributeAtom. It binds nothing and returns the frame
		/// unchanged. A different atom, or a second operand, yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBranchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.UserControlAttributeAtom))))
			{
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Second alternative: a DotMarker form handed to MapBranchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapBranchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchBranchSecond. Then continuation label 1 runs
		/// BindBranchTail on the remaining operands for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchBranchSecond(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single remaining operand, whatever its form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand must be a WithJokerMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.WithJokerMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchBranchItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The WithJokerMarker form must wrap exactly one element, matched by
		/// MatchBranchItemFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return (this.MatchBranchItemFunctor(exp.car,cframe,env,globals));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The wrapped element must be a MeMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.MeMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The MeMarker form must have no operands at all: an empty MeMarker form passes, and a
		/// MeMarker form with operand a fails. No binding is added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// First alternative: a DotMarker form handed to MapBranchRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.DotMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MapBranchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Sends the first operand through MatchBranchRestFunctor. Then continuation label 0 runs
		/// BindBranchRest on the remaining operands for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapBranchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.MatchBranchRestFunctor(exp.car,cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds Prop to the single remaining operand, whatever its form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// The first operand must be a MeMarker form, here without any WithJokerMarker wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.MeMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.CheckEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Succeeds only for a MeMarker form with no operands, returning the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// First test in EvaluateBranch: an IdMarker form, whose operands go to BindBranchRoot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchtest;
			if((matchtest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolNames.IdMarker)))!=null)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindBranchRoot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)matchtest).cdr,cframe,env,globals)));
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Binds SymbolNames.X to the single operand. Any frame returned here, rather than
		/// theEmptyStream, selects the first branch of EvaluateBranch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchRoot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Matcher for closureid 0. Like EmptyFrameResult, it turns exactly one argument of any
		/// form into an empty frame and rejects every other length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrameForBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acc=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return acc;
			}//if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}//else
		}//Closure flowable
		/// <summary>
		/// Body of closureid 0: returns the value bound to CoordUnknown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBranchValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.CoordUnknown);
		}//Closure flowable
		#endregion
		
		#region C# Closure Class Instance
		/// <summary>
		/// Stores the closure environment through the base constructor and records the id that
		/// apply and getcopy rely on.
		/// </summary>
		public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid=cid;
		}
		/// <summary>
		/// Makes a closure with the same closureid bound to env, so the copy runs the same rules
		/// against a different environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid,env,null);
		}
		#endregion
		
		#region C# Closure Apply Method
		/// <summary>
		/// Runs the matcher chosen by closureid against args; if it yields a frame, the body runs
		/// in env adjoined with that frame's head. exp selects the mode. With CallXOperator, ids 3
		/// and 1 process every matching frame through continuations 13 and 9, and a failed match
		/// gives theEmptyStream. With any other exp, only the first frame is used; on failure a
		/// SymbolAtom exp is returned, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=null;
			// Ids 2 and 0 have no CallXOperator branch; they always run their body once, on the
			// single empty frame.
			switch(closureid)
			{
				case 3:
					if(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(ret=(this.EvaluateHead(args,env,globals))))
					{
						if(exp!=SymbolNames.CallXOperator)
						{
							// Adjoining the head frame makes IntExp and ExtraParams visible to
							// ResolveRuleBody; any later frames in ret are not used.
							result=(this.ResolveRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()),globals));
						}//if
						else
						{
							// In CallXOperator mode, continuation 13 adjoins and resolves each
							// frame in ret, and flatmap joins the results into one stream.
							result=ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new Object[]{globals}));
						}//else
					}//if
					break;
				case 2:
					if(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(ret=(this.EmptyFrameResult(args,env,globals))))
					{
						// The empty frame adds nothing, so the lookup sees only the closure
						// environment.
						result=(this.LookupResultValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()),globals));
					}//if
					break;
				case 1:
					if(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(ret=(this.CollectFrame(args,env,globals))))
					{
						if(exp!=SymbolNames.CallXOperator)
						{
							// Only the first frame of the interleaved match is used, so when the
							// argument fits two alternatives the other frame is not used.
							result=(this.ExecuteProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()),globals));
						}//if
						else
						{
							// Each frame runs ExecuteProgram in turn through continuation 9.
							result=ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new Object[]{globals}));
						}//else
					}//if
					break;
				case 0:
					if(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=(ret=(this.EmptyFrameForBranch(args,env,globals))))
					{
						result=(this.LookupBranchValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()),globals));
					}//if
					break;
				default:
					break;
			}//switch
			// Failure handling runs only when the matcher returned theEmptyStream.
			if(ret==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under CallXOperator, a failed match simply contributes no solutions.
				if(exp==SymbolNames.CallXOperator)
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}//if
				else
				{
					// A SymbolAtom passed as exp is given back as the result of the unmatched
					// call. Any other value raises OutOfTheLanguageException carrying exp.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result=exp;
					}//if
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}//else
				}//else
			}//if
			return result;
		}
		#endregion
		
		#region C# Continuation Method
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class; each case number matches the label given when the object was
		/// built. For flatmap labels 0, 1, 2, 5, 8, 10, 11 and 12, arg is the frame from the
		/// previous step, and state holds the remaining operands or the expression, then env and
		/// globals. For promise labels 3, 4, 6 and 7, arg is not read and state holds the
		/// expression, the frame, env and globals. Labels 9 and 13 take arg's head as a frame, and
		/// state holds only globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label)
			{
				case 13:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before being passed on, so that shared field
					// holds whichever environment was built most recently.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result=ResolveRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 12:
					// Label 12 continues the third ResolveRuleBody shape with its second operand,
					// using the frame that holds Obj.
					result=MatchHeadOperand(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 11:
					// Label 11 continues the second ResolveRuleBody shape with its second operand.
					result=MatchTailHead(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 10:
					// Label 10 continues the first ResolveRuleBody shape with its second operand.
					result=MatchAltTail(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 9:
					// Label 9 works like label 13, but runs the closureid 1 body for each frame.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result=ExecuteProgram(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 8:
					// Label 8 adds the Exp binding to each frame produced by the three
					// InterleaveOperands alternatives.
					result=BindFrameEntry(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 7:
					// Label 7 expands the second and third alternatives of InterleaveOperands. It
					// runs MatchSymbolTail now and interleaves it with a promise for label 6 built
					// from the same four state values. The result nests as the first alternative
					// interleaved with the second interleaved with the third.
					result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ForwardPromiseAlt(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])))).
						interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,
						new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 6:
					// Label 6: the last alternative, MatchSymbolOperand, on the original frame.
					result=ForwardPromise(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				case 5:
					// Label 5 continues MatchSymbolHead's pattern with its second operand.
					result=MatchFirstClause(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 4:
					// Label 4 does for InterleaveBranch what label 7 does for InterleaveOperands:
					// MatchBranchTail now, and MatchBranchHead through the label 3 promise.
					result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ForwardBranchAlt(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])))).
						interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,
						new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 3:
					// Label 3: MatchBranchHead on the original frame.
					result=ForwardBranch(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				case 2:
					// Labels 2, 1 and 0 bind Prop from the last operand of the MatchBranchHead,
					// MatchBranchTail and MatchBranchRest patterns respectively.
					result=BindBranchOperand(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 1:
					result=BindBranchTail(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 0:
					result=BindBranchRest(
						((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				default:
					break;
			}//switch
			return result;
		}
		#endregion
		
		#region C# Other Declarations
		/// <summary>
		/// Selects which matcher and body apply runs; apply handles the values 0 to 3, and getcopy
		/// carries the value over to the copy.
		/// </summary>
		public int closureid;
		#endregion
		
	}//C# ClosureDef ClosureDef
	#endregion
}
