/*
 * Implements a pattern-matching closure whose closureid picks one of four rule bodies. Each body
 * matches the argument list against a pattern, which yields a stream of binding frames built with
 * PairFrame.addBinding, with KStream.theEmptyStream meaning no match. It then evaluates a template
 * in the closure environment extended with a frame. When exp is CallXOperatorAtom, every match
 * frame reaches the template through flatmap and a GenericInternalFunction whose label comes back
 * through call; otherwise only the first frame is used. Case 1 passes a fresh case-2 closure to
 * the function bound to SegmentSortAtom.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	using System;
	using System.Runtime.CompilerServices;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
	/// <summary>
	/// Serializable closure atom; the captured env comes from the ClosureAtom base and is the
	/// environment every template is evaluated in.
	/// </summary>
	[SerializableAttribute()]
	public class PatternClosure2 : ClosureAtom
	{
		#region Constructors 
		public PatternClosure2 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		#endregion
		#region Variables 
		/// <summary>
		/// Selects the rule body in apply: 0 rewrites a segment, 1 calls SegmentSortAtom, 2
		/// compares two EpairAtom forms, 3 returns its single argument.
		/// </summary>
		public int closureid = 0;
		#endregion
		#region Methods 
		/// <summary>
		/// Runs the body chosen by closureid, then applies one shared fallback if that body's
		/// pattern produced the empty stream.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			bool _temp__9;
			Flowable _tmp__11 = null;
			switch (this.closureid)
			{
				case  2:  {
					_tmp__11 = EvaluateEach(args, this.env, globals);
					// A non-empty stream means both arguments matched; its head frame supplies
					// NameXAtom and NameYAtom.
					if (_temp__9 = _tmp__11 != KStream.theEmptyStream)
					{
						// Any exp other than CallXOperatorAtom wants one result, so only the first
						// match frame is used; CallXOperatorAtom wants all of them.
						if (_temp__9 = exp != Symbols.CallXOperatorAtom)
						{
							result = ApplyBoundPair(this.env.adjoin((Frame)_tmp__11.getHead()), globals);
						}
						else
						{
							// Label 3 routes each frame back through call to ApplyBoundPair.
							result = _tmp__11.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
						}
					}
					break;
				}
				case  3:  {
					// Case 3 matches exactly one argument and returns it unchanged through the
					// AnythingAtom binding.
					_tmp__11 = BindCarFrame(args, this.env, globals);
					if (_temp__9 = _tmp__11 != KStream.theEmptyStream)
					{
						result = LookupVariableFirst(this.env.adjoin((Frame)_tmp__11.getHead()), globals);
					}
					break;
				}
				case  1:  {
					// Case 1 also needs exactly one argument, bound to PinvokeGroupsAtom.
					_tmp__11 = BindCarSecond(args, this.env, globals);
					if (_temp__9 = _tmp__11 != KStream.theEmptyStream)
					{
						result = ApplyLookupCons(this.env.adjoin((Frame)_tmp__11.getHead()), globals);
					}
					break;
				}
				case  0:  {
					// Case 0 needs exactly one argument, and it must be a SegmentAtom.
					_tmp__11 = MatchSegmentHead(args, this.env, globals);
					if (_temp__9 = _tmp__11 != KStream.theEmptyStream)
					{
						if (_temp__9 = exp != Symbols.CallXOperatorAtom)
						{
							result = ApplyTemplate(this.env.adjoin((Frame)_tmp__11.getHead()), globals);
						}
						else
						{
							// Label 1 routes each frame back through call to ApplyTemplate.
							result = _tmp__11.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
						}
					}
					break;
				}
			}
			// No match: CallXOperatorAtom receives an empty result stream, a symbol exp is
			// returned as is, and any other exp raises OutOfTheLanguageException.
			if (!(_temp__9 = _tmp__11 != KStream.theEmptyStream))
			{
				if (!(_temp__9 = exp != Symbols.CallXOperatorAtom))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (_temp__9 = exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule body to a new environment.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new PatternClosure2(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects made here; label selects the
		/// step and state holds the values captured when it was built.
		/// </summary>
		public override Flowable  call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case  3:  {
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = ApplyBoundPair(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case  2:  {
					// Label 2 is EvaluateEach's second step: state holds the argument tail, env
					// and globals, and arg is the frame that already binds NameXAtom.
					result = EvaluateCarInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case  1:  {
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = ApplyTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case  0:  {
					// Label 0 resumes the comment loop when a step yields more than one frame;
					// state holds the remaining list, the segment start, env and globals.
					result = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			}
			return result;
		}
		#endregion
		#region Helper methods 
		/// <summary>
		/// The test passes only for a one-element list; both nil and lists of two or more return
		/// the empty stream.
		/// </summary>
		public Flowable  BindCarFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.AnythingAtom, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  LookupVariableFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.AnythingAtom);
		}
		public Flowable  BindCarSecond(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.PinvokeGroupsAtom, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls the SegmentSortAtom function with two arguments: the bound list and a new case-2
		/// closure over this env.
		/// </summary>
		public Flowable  ApplyLookupCons(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.SegmentSortAtom).apply(env.lookupVariable(Symbols.PinvokeGroupsAtom).crossCons(new PatternClosure2(2, env, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches a two-argument list: the first argument binds NameXAtom here, and label 2 then
		/// requires exactly one more argument for NameYAtom.
		/// </summary>
		public Flowable  EvaluateEach(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return MatchFunctorRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable  EvaluateCarInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only if WfeHelper confirms an EpairAtom-headed form; its operands are then
		/// checked for a count of two.
		/// </summary>
		public Flowable  MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
			{
				return BindSecondInFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  BindSecondInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands; the first is bound and the second is not checked.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NameYAtom, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
			{
				return BindRestInFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  BindRestInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NameXAtom, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the StringCiLessAtom function to the NameXAtom and NameYAtom values, in that
		/// order.
		/// </summary>
		public Flowable  ApplyBoundPair(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.StringCiLessAtom).apply(env.lookupVariable(Symbols.NameXAtom).crossCons(env.lookupVariable(Symbols.NameYAtom).crossCons(Compound.nil)), null, globals);
		}
		public Flowable  MatchSegmentHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedily collects leading PinvokeCommentStatementAtom items into lseg and then requires
		/// a PinvokeMemberStatementAtom item. Example: [c1 c2 m r1] binds CommentsAtom to [c1 c2],
		/// MemberAtom to m and RestAtom to [r1]; [c1 c2] runs off the end and fails.
		/// </summary>
		public Flowable  MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cres = null;
			Frame preveframe = cframe;
			// lseg starts empty (start and end both iseg) and is bound before the loop; setEnd
			// then widens that same bound object as comments are consumed.
			SegmentAtom lseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.CommentsAtom, lseg));
			while (exp != Compound.nil)
			{
				if (!((cres = CheckNotType(exp.car, preveframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (cres.isSingletonStream())
					{
						preveframe = (Frame)cres.getHead();
					}
					else
					{
						// Several frames from one step: each one continues the loop through label
						// 0 from the item after this one.
						return cres.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first non-comment item ends the comment prefix, and only that item is
					// tried as the member.
					return MatchRemaining(exp, cframe, env, globals);
				}
				lseg.setEnd(exp);
			}
			return MatchRemaining(exp, cframe, env, globals);
		}
		/// <summary>
		/// Passes the frame through unchanged when the item is a comment statement, so a successful
		/// check binds nothing new.
		/// </summary>
		public Flowable  CheckNotType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(Symbols.PinvokeCommentStatementAtom, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable  MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				if (AMHelper.isType(Symbols.PinvokeMemberStatementAtom, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(Symbols.MemberAtom, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable  BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestAtom to a segment running from exp to the end of the list, which may be
			// empty.
			return cframe = cframe.addBinding(new Binding(Symbols.RestAtom, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable  ApplyTemplate(Environment env, Globals globals)
		{
			// Result: the SegmentAtom function applied to a list whose first element is the
			// EpairAtom function of the member's GetPinvokeMemberSignAtom value and a segment of
			// comments plus member, followed by the GroupPinvokeDeclarationsAtom result for
			// RestAtom.
			return env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.GetPinvokeMemberSignAtom).apply(env.lookupVariable(Symbols.MemberAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.CommentsAtom).crossAppend(env.lookupVariable(Symbols.MemberAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.GroupPinvokeDeclarationsAtom).apply(env.lookupVariable(Symbols.RestAtom).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		#endregion
	}
	
	
}
