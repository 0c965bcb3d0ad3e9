/*
 * Implements four native predicate closures for an S-expression evaluator; closureid picks which
 * one runs. Each one matches its argument list into binding frames and then computes a result in
 * an environment extended by the first frame. Every matching step returns either a Frame, meaning
 * one successful match, or KStream.theEmptyStream, meaning no match. Where several matches are
 * possible, flatmap and interleave chain the steps, and their continuations come back through call
 * with an integer label and a state array. Frames start from PairFrame.nil and grow by addBinding
 * under SymbolCatalog keys, which later steps read back with env.lookupVariable.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[System.Serializable()]
	public class PatternMatcherClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the closure body that apply runs, one of the cases 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// args is the list to match. exp is either SymbolCatalog.EndMarker, which asks closures 3
		/// and 2 for one result per match, or a fallback symbol returned when nothing matches. With
		/// any other exp, only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;

			// Stays KStream.theEmptyStream when matching fails; the check after the switch relies
			// on this.
			Flowable t7 = null;

			switch(closureid)
			{
				// Closure 3 needs exactly four arguments, shaped as MatchSequence requires. Every
				// match yields FALSE, because FalseWhenUnmatched ignores its frame.
				case 3:
					t7 = MatchSequence(args,env,globals);
					if (t7 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							// Only the head frame of the stream is adjoined to env here.
							result = FalseWhenUnmatched(env.adjoin((Frame)t7.getHead()), globals);
						}
						else
						{
							// With EndMarker, label 7 in call turns each frame into one result;
							// the globals array is that label's state.
							result = t7.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				// Closure 2 splits the arguments around an element of type SymbolCatalog.z150207;
				// every split also yields FALSE.
				case 2:
					t7 = MatchInitial(args,env,globals);
					if (t7 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							result = FalseWhenNoMatch(env.adjoin((Frame)t7.getHead()), globals);
						}
						else
						{
							// Label 3 in call adjoins each frame and applies FalseWhenNoMatch,
							// giving one result per split point.
							result = t7.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				// Closure 1 takes four arguments whose first two have types m50184 and m50120. It
				// returns the single truth value from CheckAllConstraints, even when exp is
				// EndMarker.
				case 1:
					t7 = ParseFourPartForm(args,env,globals);
					if (t7 != KStream.theEmptyStream)
					{
						result = CheckAllConstraints(env.adjoin((Frame)t7.getHead()), globals);
					}
					break;
				// Closure 0 uses the same four-argument parse, but both of the first two arguments
				// must have type m50184; EvaluateRule then gives TRUE or FALSE.
				case 0:
					t7 = ParseFourPartFormAlt(args,env,globals);
					if (t7 != KStream.theEmptyStream)
					{
						result = EvaluateRule(env.adjoin((Frame)t7.getHead()), globals);
					}
					break;
				default:
					break;
			}

			// On no match, EndMarker gets the empty stream back, a symbol exp is returned as it
			// is, and any other exp raises OutOfTheLanguageException.
			if (t7 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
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
		/// Continuation dispatcher. GenericInternalFunction uses labels 0 and 3 to 7 and passes
		/// each frame as arg. GenericPromise uses labels 1 and 2, which ignore arg and rebuild the
		/// call from state. Each cast must match the object[] built where the continuation was
		/// made; for example, label 6 expects {remaining args, env, globals}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// Labels 7 and 3 read the frame through arg.getHead() and store the adjoined
				// environment in the static InternalFunction.addjoinresult. Labels 6, 5, 4 and 0
				// cast arg to Frame directly.
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = FalseWhenUnmatched(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchSequenceInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = BindPairInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = MatchSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = FalseWhenNoMatch(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					// Resumes MatchCompound one element past the split point just emitted, from
					// the frame that existed before that call's prefix binding.
					result = MatchCompound(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					// Supplies the second alternative of MatchLeadingTerms, matched from the same
					// starting frame as the first.
					result = MatchTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					result = MatchSingleTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid and takes the new env; globals is passed as null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatcherClosure(closureid, env, null);
		}

		public PatternMatcherClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches closure 3's list from an empty frame. The first argument goes through
		/// MatchElement and the second through MatchSequenceInFrame for each resulting frame;
		/// BindPairInFrame takes the last two. An empty list fails at once.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame emptyEnv = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable t3 = MatchElement(exp.car,emptyEnv,env,globals);
				return t3.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Fails if nothing follows the first argument; otherwise it matches the second argument
		/// and passes what remains to label 5.
		/// </summary>
		public Flowable MatchSequenceInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t4 = MatchPattern(exp.car,cframe,env,globals);
				return t4.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly two arguments remain, so the whole list must hold four. It
		/// binds z150143 to the third argument and m50144 to the fourth.
		/// </summary>
		public Flowable BindPairInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150143,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50144,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The argument must be a form headed by z150237. A null result from
		/// wfeFunctorCheckExpression counts as no match; otherwise everything after the functor is
		/// bound as one segment.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150237);
			if(exp != null)
			{
				return MatchRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds m50234 to a SegmentAtom running from exp to the end of the list, so the segment
		/// can be empty.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50234,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The first argument must be a form headed by z149879 with at least one element after the
		/// functor. That element goes to MatchSegmentElement and the rest goes to label 4.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149879);
			if(exp != null)
			{
				return MatchElementSequence(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchElementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t18 = MatchSegmentElement(exp.car,cframe,env,globals);
				return t18.flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return BindSegmentRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z150229 to the elements after the first inner one, as a segment running to the end
		/// of the list.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z150229,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The inner element must be a z150227 form with nothing after its functor: (z150227)
		/// passes, while (z150227 x) fails in MatchEnd.
		/// </summary>
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150227);
			if(exp != null)
			{
				return MatchEnd(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns FALSE whatever environment it gets. The frames therefore only decide whether
		/// apply returns FALSE or its no-match value.
		/// </summary>
		public Flowable FalseWhenUnmatched(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Starts the split search with the whole list as both the scan position and the segment
		/// start.
		/// </summary>
		public Flowable MatchInitial(Compound exp, Environment env, Globals globals)
		{
			Frame emptyEnv = PairFrame.nil;
			return MatchCompound(exp,exp,emptyEnv,env,globals);
		}

		/// <summary>
		/// Scans from exp for the first element of type z150207. On a hit, the frame binds z150153
		/// to the elements before it, counted from iseg, and m50158 to the elements after it; a
		/// label-2 promise continues the scan past it. Example: in (a b X c), where only X has that
		/// type, z150153 is (a b) and m50158 is (c). The promise then scans (c), finds nothing and
		/// ends empty.
		/// </summary>
		public Flowable MatchCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so the continuation starts without this call's z150153 binding; each call adds
			// its own.
			Frame origcframe = cframe;
			Flowable tmpenv = null;
			// Bound before the loop, with its end moved by setEnd as exp advances, so the bound
			// prefix always ends at the element being tested.
			SegmentAtom newiseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z150153,(Flowable) newiseg));
			
			while (exp != Compound.nil)
			{
				if ((tmpenv = MatchTypedHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return tmpenv.interleave(new GenericPromise(this, 2, new object[]{exp,iseg,origcframe,env,globals}));
				}
				exp = exp.cdr;
				newiseg.setEnd(exp);
			}
			
			// exp is nil here, so this returns the empty stream.
			return MatchTypedHead(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests only the type of the head element. On success it binds the elements after it; an
		/// empty list fails.
		/// </summary>
		public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!AMHelper.isType(SymbolCatalog.z150207,exp.car,env,globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}

			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp,exp,cframe,env,globals);
		}

		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable FalseWhenNoMatch(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Builds one frame from exactly four arguments. z150149 takes the first (type m50184),
		/// m50150 the second (type m50120), and z150143 and m50144 the third and fourth, which are
		/// not type-checked. Any other length, or a failed type test, gives the empty stream.
		/// </summary>
		public Flowable ParseFourPartForm(Compound exp, Environment env, Globals globals)
		{
			Frame emptyEnv = PairFrame.nil;
			if (exp.Length() == 4)
			{
				if (AMHelper.isType(SymbolCatalog.m50184,exp.car,env,globals))
				{
					emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.z150149,(Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (AMHelper.isType(SymbolCatalog.m50120,exp.car,env,globals))
				{
					emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.m50150,(Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.z150143,(Flowable)exp.car));
				exp = exp.cdr;
				emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.m50144,(Flowable)exp.car));
				exp = exp.cdr;
				return emptyEnv;
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Computes not(m50196(v, z150197)) and not(A) and not(B), where v is the value bound to
		/// z150149. A is z150111(v), m50144 having type z150191, and z150187(m50188(m50144, v,
		/// nil)). B is the same test for m50150 with z150143. Each callee is looked up in env and
		/// applied with a null exp; any head other than Globals.FALSE counts as true.
		/// </summary>
		public Flowable CheckAllConstraints(Environment env, Globals globals)
		{
			Flowable t3;
			// t3 is the negation; if the m50196 call returns true, the whole check ends with
			// FALSE.
			if (env.lookupVariable(SymbolCatalog.m50196).apply(env.lookupVariable(SymbolCatalog.z150149).crossCons(((Sexp)Keywords.z150197).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
			{
				t3 = Globals.FALSE;
			}
			else
			{
				t3 = Globals.TRUE;
			}

			if (t3.getHead() != Globals.FALSE)
			{
				Flowable t10;
				// t10 short-circuits: each later call runs only if the one before it did not
				// return FALSE.
				if (env.lookupVariable(SymbolCatalog.z150111).apply(env.lookupVariable(SymbolCatalog.z150149).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
				{
					if (CheckSegmentEmpty(env,globals).getHead() != Globals.FALSE)
					{
						// m50188 receives three arguments: the m50144 value, the z150149 value and
						// the empty list. The head of its result is the only argument to z150187.
						if (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m50188).apply(env.lookupVariable(SymbolCatalog.m50144).crossCons(env.lookupVariable(SymbolCatalog.z150149).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
						{
							t10 = Globals.FALSE;
						}
						else
						{
							t10 = Globals.TRUE;
						}
					}
					else
					{
						t10 = Globals.FALSE;
					}
				}
				else
				{
					t10 = Globals.FALSE;
				}

				Flowable t11;
				// t11 negates t10, so the second pair is tested only when the first conjunction
				// was false.
				if (t10.getHead() != Globals.FALSE)
				{
					t11 = Globals.FALSE;
				}
				else
				{
					t11 = Globals.TRUE;
				}

				if (t11.getHead() != Globals.FALSE)
				{
					Flowable t9;
					// Same conjunction as t10, but for the m50150 value and z150143, using
					// CheckSegmentEmptyAlt.
					if (env.lookupVariable(SymbolCatalog.z150111).apply(env.lookupVariable(SymbolCatalog.m50150).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
					{
						if (CheckSegmentEmptyAlt(env,globals).getHead() != Globals.FALSE)
						{
							if (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m50188).apply(env.lookupVariable(SymbolCatalog.z150143).crossCons(env.lookupVariable(SymbolCatalog.m50150).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
							{
								t9 = Globals.FALSE;
							}
							else
							{
								t9 = Globals.TRUE;
							}
						}
						else
						{
							t9 = Globals.FALSE;
						}
					}
					else
					{
						t9 = Globals.FALSE;
					}

					Flowable t8;
					if (t9.getHead() != Globals.FALSE)
					{
						t8 = Globals.FALSE;
					}
					else
					{
						t8 = Globals.TRUE;
					}

					// t8 negates t9 and is the final result.
					return t8;
				}

				else
				{
					return Globals.FALSE;
				}
			}

			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Returns TRUE when the value bound to m50144 has type z150191, otherwise FALSE. The empty
		/// frame only serves as RequireSymbolType's success value.
		/// </summary>
		public Flowable CheckSegmentEmpty(Environment env, Globals globals)
		{
			Sexp lexp = env.lookupVariable(SymbolCatalog.m50144).getHead();
			Flowable result = null;
			Frame envNull = PairFrame.nil;
			if ((result = RequireSymbolType(lexp,envNull,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				result = null;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Type gate that returns the frame itself on success, adding no bindings, and the empty
		/// stream otherwise.
		/// </summary>
		public Flowable RequireSymbolType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.z150191,expr,env,globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test as CheckSegmentEmpty, applied to the value bound to z150143.
		/// </summary>
		public Flowable CheckSegmentEmptyAlt(Environment env, Globals globals)
		{
			Sexp lexp = env.lookupVariable(SymbolCatalog.z150143).getHead();
			Flowable result = null;
			Frame envNull = PairFrame.nil;
			if ((result = RequireSymbolTypeAlt(lexp,envNull,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				result = null;
				return Globals.FALSE;
			}
		}

		public Flowable RequireSymbolTypeAlt(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.z150191,expr,env,globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same parse as ParseFourPartForm, except that the second argument must have type m50184
		/// rather than m50120.
		/// </summary>
		public Flowable ParseFourPartFormAlt(Compound exp, Environment env, Globals globals)
		{
			Frame emptyEnv = PairFrame.nil;
			if (exp.Length() == 4)
			{
				if (AMHelper.isType(SymbolCatalog.m50184,exp.car,env,globals))
				{
					emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.z150149,(Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (AMHelper.isType(SymbolCatalog.m50184,exp.car,env,globals))
				{
					emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.m50150,(Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.z150143,(Flowable)exp.car));
				exp = exp.cdr;
				emptyEnv = emptyEnv.addBinding(new Binding(SymbolCatalog.m50144,(Flowable)exp.car));
				exp = exp.cdr;
				return emptyEnv;
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateRuleBody(env,globals);
		}

		/// <summary>
		/// Applies the closure under m50148 to two values. Each comes from applying
		/// MUtils.the_sexecuting(m49784, value of z149785) to one argument: first z150149, then
		/// m50150. MatchLeadingTerms matches the head of the result; any match gives TRUE and none
		/// gives FALSE.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			Sexp lexp = env.lookupVariable(SymbolCatalog.m50148).apply(MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z150149).crossCons(Compound.nil),null,globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m50150).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).getHead();
			Flowable result = null;
			Frame envNull = PairFrame.nil;
			if ((result = MatchLeadingTerms(lexp,envNull,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				result = null;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Interleaves two alternatives from the same starting frame: MatchLeadingTerm now, and
		/// MatchTerm through a label-1 promise. Both need an m50148 form with exactly two
		/// arguments; they differ in which argument must be an m50022 form.
		/// </summary>
		public Flowable MatchLeadingTerms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = cframe;
			Flowable newenv = null;
			newenv = MatchLeadingTerm(exp,cframe,env,globals);
			return newenv.interleave(new GenericPromise(this, 1, new object[]{exp,origcframe,env,globals}));
		}

		public Flowable MatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTermBody(exp,cframe,env,globals);
		}

		/// <summary>
		/// Second alternative: the first argument must not be an m50022 form with at least one
		/// argument, and the second must be one. It binds z150159 to that form's first argument and
		/// m50158 to the rest.
		/// </summary>
		public Flowable MatchTermBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148);
			if(exp != null)
			{
				return MatchTermSequence(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTermSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Negated test: if the inner match succeeds, this fails, and the bindings it would
				// add are discarded.
				if (MatchFirstTerm(exp.car,cframe,env,globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}

			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one element must follow, so (m50148 p q r) fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTailPattern(exp.car,cframe,env,globals);
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50022);
			if(exp != null)
			{
				return BindFirstTerm(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least one element after the m50022 functor; (m50022) fails.
		/// </summary>
		public Flowable BindFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150159,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFirstTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50022);
			if(exp != null)
			{
				return BindTermTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Makes the same bindings as BindTermRest2, but here they only show whether a match
		/// exists.
		/// </summary>
		public Flowable BindTermTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50154,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentEnd(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegmentEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z150153,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// First alternative: the first argument must be an m50022 form with at least one argument.
		/// It binds m50154 to that argument and z150153 to the rest; label 0 then requires the
		/// second argument not to be such a form.
		/// </summary>
		public Flowable MatchLeadingTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148);
			if(exp != null)
			{
				return MatchTermList(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t6 = MatchTermRest(exp.car,cframe,env,globals);
				return t6.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with cframe unchanged when exactly one element remains and it does not satisfy
		/// MatchTermTail. Example: for (m50148 (m50022 a b) c), where c is not an m50022 form, the
		/// frame binding m50154 to a and z150153 to (b) is returned.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (MatchTermTail(exp.car,cframe,env,globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
			}

			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchTermTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50022);
			if(exp != null)
			{
				return BindTermRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds z150159 to the first element after the functor and m50158 to the ones after it; an
		/// empty list fails.
		/// </summary>
		public Flowable BindTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150159,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest2(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegmentRest2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchTermRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50022);
			if(exp != null)
			{
				return BindTermRest2(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds m50154 to the first element after the m50022 functor, and through BindSegmentPair
		/// binds z150153 to the elements after it.
		/// </summary>
		public Flowable BindTermRest2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50154,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentPair(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// The segment starts after the bound element and runs to the end of the list, so (m50022
		/// a) binds an empty segment.
		/// </summary>
		public Flowable BindSegmentPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z150153,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
	}
}
