/*
 * Implements four compiled rewrite rules in one closure type, and apply picks the rule by
 * closureid. Each rule binds its one argument into a fresh frame. It then matches that argument
 * against one or two nested shapes in a fixed order, trying the stricter shape first. Matching
 * threads a Frame through chains of Process and Bind methods. Where a step can yield several
 * frames, it flatmaps a GenericInternalFunction whose label routes back through call to the next
 * step, carrying the remaining arguments, the environment and the globals. Only the first matching
 * frame is adjoined to the environment, and the rule body builds its result by applying closures
 * looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary>
	/// Besides the environment handed to the ClosureAtom base, its only state is closureid, which
	/// selects the rule that apply runs.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : ClosureAtom
	{

		/// <summary>
		/// Binder for rule 3. It succeeds only for an argument list of exactly one element: (x)
		/// binds z1237703 to x, while () or (x y) fail. On success the frame itself is returned,
		/// and apply reads it back with getHead.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame c = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = c.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return c;
			}
			else
			{
				// A failed binding is signalled by this exact object, and apply compares aux
				// against it by reference.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for rule 3 once apply has adjoined the z1237703 binding to env.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Tries two shapes of the bound argument in order. The first needs the inner z1237707 form
		/// to begin with a z1237897 form. That shape also passes ApplyRest's two-argument check, so
		/// trying ApplyRest first would shadow it.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// getHead yields the bound value, which the matchers below take as a plain Sexp.
			Sexp a = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable b = null;
			Frame c = PairFrame.nil;
			// ProcessSexp6 yields a stream of frames, and only its head, the first match, is used.
			if((b = ProcessSexp6(a, c, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes m237894, m237704, z1238075, z1237679 and
				// z1237777 visible to the lookups that follow.
				env = env.adjoin((Frame)b.getHead());
				Flowable d = env.lookupVariable(SymbolRegistry.z1237781);
				Flowable e = env.lookupVariable(SymbolRegistry.m237708);
				Flowable f = env.lookupVariable(SymbolRegistry.m237710);
				// The ?? idiom builds the one-element list (WebClassAtom) on first use and caches
				// it in WebClassNames, so later calls reuse the same Compound.
				Flowable g = f.apply(WebClassNames.UnsetCompound44 ?? (WebClassNames.UnsetCompound44 = new Compound(WebClassNames.WebClassAtom, Compound.nil)), null, globals);
				Flowable h = env.lookupVariable(SymbolRegistry.m237710);
				// j is e applied to a two-element list: g, then the result of m237710 on
				// (UrlForAtom).
				Flowable j = e.apply(g.crossCons(h.apply(WebClassNames.UnsetCompound31 ?? (WebClassNames.UnsetCompound31 = new Compound(WebClassNames.UrlForAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				
				// d receives j, then z1237709's result for z1238075, then z1237709's result for
				// the z1237679 segment. The last goes through crossAppend instead of crossCons, so
				// its elements form the tail of the argument list rather than one element.
				return d.apply(j.crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238075).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1237679).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
			}
			else
			{
				// Fallback shape: the z1237707 form just needs exactly two arguments. Its first
				// argument is bound to m237670 and mapped through z1237709 in place of the fixed
				// WebClassAtom call.
				if((b = ApplyRest(a, c, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)b.getHead());
					Flowable d = env.lookupVariable(SymbolRegistry.z1237781);
					Flowable e = env.lookupVariable(SymbolRegistry.m237708);
					Flowable f = env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals);
					Flowable g = env.lookupVariable(SymbolRegistry.m237710);
					// Same layout as the first branch's j, with f standing where the WebClassAtom
					// result stood.
					Flowable j = e.apply(f.crossCons(g.apply(WebClassNames.UnsetCompound31 ?? (WebClassNames.UnsetCompound31 = new Compound(WebClassNames.UrlForAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					
					// Same as the first branch's return, since both shapes bind z1238075 and
					// z1237679 in the same way through the z1237775 form.
					return d.apply(j.crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238075).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1237679).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
				}
				else
				{
					b = PairFrame.nil;
					// Neither shape matched, so rule 3 yields Compound.nil instead of failing.
					return Compound.nil;
				}
				
			}
		}
		
		/// <summary>
		/// Matches a form with functor m237780 and hands its argument list to ApplyRestCore. Any
		/// other expression gives the empty stream.
		/// </summary>
		public Flowable ApplyRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null)
			{
				return ApplyRestCore(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must match ProcessSexp4. Each frame it yields goes to ChainStep6
		/// through label 6 of call, together with the remaining arguments. An empty argument list
		/// fails.
		/// </summary>
		public Flowable ApplyRestCore(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp4(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 6, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second step of the fallback shape: the next argument must be a z1237775 form, and label
		/// 5 then hands what is left to ChainStep5.
		/// </summary>
		public Flowable ChainStep6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp5(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 5, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last step of the fallback shape. It always succeeds, capturing every remaining m237780
		/// argument, possibly none, as the z1237777 segment.
		/// </summary>
		public Flowable ChainStep5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildFrame5(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the list. For example, leftover (u v)
		/// binds z1237777 to the segment u v.
		/// </summary>
		public Flowable BuildFrame5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237777, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ProcessSexp5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null)
			{
				return BindCarArgs5(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument. For (z1237775 x y z) it binds z1238075 to x and z1237679 to
		/// the segment (y z), while (z1237775) fails.
		/// </summary>
		public Flowable BindCarArgs5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1238075, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment5(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The rest may be empty, which gives an empty z1237679 segment rather than a failure.
		/// </summary>
		public Flowable BindSegment5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237679, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ProcessSexp4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return BindTwoArgs4(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments: (z1237707 p q) binds m237670 to p and m237704 to q,
		/// while one or three arguments fail. It returns the frame directly because this match has
		/// a single outcome.
		/// </summary>
		public Flowable BindTwoArgs4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry of the stricter shape that EvaluateBody tries first. It shares the m237780 functor
		/// with ApplyRest but constrains the first argument more.
		/// </summary>
		public Flowable ProcessSexp6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null)
			{
				return ChainStep4(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must match ProcessSexp2, and label 4 continues with ChainStep4Alt on
		/// the rest.
		/// </summary>
		public Flowable ChainStep4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp2(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 4, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second step of the ProcessSexp6 chain, reached through label 4. The next argument must
		/// be a z1237775 form, and label 3 then finishes in ChainStep3.
		/// </summary>
		public Flowable ChainStep4Alt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp3(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 3, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final step of the stricter shape: all remaining m237780 arguments become the z1237777
		/// segment.
		/// </summary>
		public Flowable ChainStep3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildFrame3(exp, exp, cframe, env, globals);
		}
		
		public Flowable BuildFrame3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237777, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ProcessSexp3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null)
			{
				return BindCarArgs3(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same binding as BindCarArgs5: the first element goes to z1238075 and the rest becomes
		/// the z1237679 segment. An empty form fails.
		/// </summary>
		public Flowable BindCarArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1238075, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BuildSegmentFrame3(exp, exp, cframe, env, globals);
		}
		
		public Flowable BuildSegmentFrame3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237679, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches the z1237707 form whose arguments ChainStep2 walks.
		/// </summary>
		public Flowable ProcessSexp2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return ChainStep2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be a z1237897 form, and label 2 then requires exactly one more
		/// argument through BindSegmentTail2.
		/// </summary>
		public Flowable ChainStep2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp1(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 2, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a rest of exactly one element and binds it to m237704. (q) binds q, while () or
		/// (q r) fail, so the z1237707 form ends up with exactly two arguments.
		/// </summary>
		public Flowable BindSegmentTail2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSexp1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237897)) != null)
			{
				return ChainStep1(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ChainStep1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildFrame1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every argument of the z1237897 form, even none, is kept as the m237894 segment, so this
		/// step never fails.
		/// </summary>
		public Flowable BuildFrame1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.m237894, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Binder for rule 2, with the same one-element check as BindSingleArgument, binding
		/// z1237703.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame b = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				b = b.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return b;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSecond(Environment env, Globals globals)
		{
			return EvaluateSecondBody(env, globals);
		}
		
		/// <summary>
		/// Tries the stricter ProcessSexp7 shape first, then the plain two-argument z1237707 shape.
		/// Both pass m237708 a two-element list whose second element is the m237710 result for
		/// (UrlDataAtom). Its first element is the m237710 result for (WebClassAtom) or z1237709
		/// applied to m237670.
		/// </summary>
		public Flowable EvaluateSecondBody(Environment env, Globals globals)
		{
			Sexp a = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable b = null;
			Frame ff = PairFrame.nil;
			if((b = ProcessSexp7(a, ff, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)b.getHead());
				Flowable c = env.lookupVariable(SymbolRegistry.m237708);
				Flowable e = env.lookupVariable(SymbolRegistry.m237710);
				Flowable h = e.apply(WebClassNames.UnsetCompound44 ?? (WebClassNames.UnsetCompound44 = new Compound(WebClassNames.WebClassAtom, Compound.nil)), null, globals);
				Flowable j = env.lookupVariable(SymbolRegistry.m237710);
				return c.apply(h.crossCons(j.apply(WebClassNames.UnsetCompound32 ?? (WebClassNames.UnsetCompound32 = new Compound(WebClassNames.UrlDataAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				if((b = ProcessSexp7Alt(a, ff, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)b.getHead());
					Flowable c = env.lookupVariable(SymbolRegistry.m237708);
					Flowable e = env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals);
					Flowable h = env.lookupVariable(SymbolRegistry.m237710);
					return c.apply(e.crossCons(h.apply(WebClassNames.UnsetCompound32 ?? (WebClassNames.UnsetCompound32 = new Compound(WebClassNames.UrlDataAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					b = PairFrame.nil;
					// No shape matched, so rule 2 also yields Compound.nil.
					return Compound.nil;
				}
				
			}
		}
		
		/// <summary>
		/// Fallback shape for rule 2: any z1237707 form with exactly two arguments.
		/// </summary>
		public Flowable ProcessSexp7Alt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return BindTwoArgs7(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check as BindTwoArgs4: two arguments go to m237670 and m237704, and any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindTwoArgs7(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Stricter shape for rule 2: (z1237707 (z1237897 ...) (z1237841 UrlDataAtom)).
		/// </summary>
		public Flowable ProcessSexp7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return ChainStep7(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be a z1237897 form, and label 1 checks the rest through
		/// ChainStep9.
		/// </summary>
		public Flowable ChainStep7(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable x7 = ProcessSexp8(exp.car, cframe, env, globals);
				return x7.flatmap(new GenericInternalFunction(this, 1, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining argument and matches it with ProcessSexp9. A frame from
		/// here is the final match for rule 2.
		/// </summary>
		public Flowable ChainStep9(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessSexp9(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessSexp9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237841)) != null)
			{
				return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Adds no binding. It passes the incoming frame through only when the z1237841 form holds
		/// exactly one argument that equalp UrlDataAtom.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(WebClassNames.UrlDataAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessSexp8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237897)) != null)
			{
				return BuildSegmentStep8(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildSegmentStep8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment8(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as BuildFrame1: all z1237897 arguments become the m237894 segment.
		/// </summary>
		public Flowable BindSegment8(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.m237894, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Binder for rule 1, again putting the single element into z1237703.
		/// </summary>
		public Flowable BindArgumentSecond(Compound exp, Environment env, Globals globals)
		{
			Frame c = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = c.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return c;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateThird(Environment env, Globals globals)
		{
			return EvaluateThirdBody(env, globals);
		}
		
		/// <summary>
		/// Rule 1 has a single shape. On a match it runs ForceDefinitions in the extended
		/// environment, and otherwise it returns Compound.nil.
		/// </summary>
		public Flowable EvaluateThirdBody(Environment env, Globals globals)
		{
			Sexp a = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable b = null;
			Frame c = PairFrame.nil;
			if((b = ProcessSexp10(a, c, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)b.getHead());
				return ForceDefinitions(env, globals);
			}
			else
			{
				b = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable ForceDefinitions(Environment env, Globals globals)
		{
			// Its result is discarded. m237880 is applied to (m238036 TraceAtom
			// DebugWriteLineAtom), and forceAllSolutions drives that stream to its end before the
			// returned value is built.
			env.lookupVariable(SymbolRegistry.m237880).apply(env.lookupVariable(SymbolRegistry.m238036).crossCons(WebClassNames.TraceAtom.crossCons(WebClassNames.DebugWriteLineAtom.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			
			Flowable c = env.lookupVariable(SymbolRegistry.z1237781);
			Flowable d = env.lookupVariable(SymbolRegistry.m237710);
			Flowable g = d.apply(WebClassNames.UnsetCompound33 ?? (WebClassNames.UnsetCompound33 = new Compound(WebClassNames.DebugWriteLineAtom, Compound.nil)), null, globals);
			// The result is z1237781 applied to the m237710 result for (DebugWriteLineAtom),
			// followed by the elements of z1237709's result for the z1237679 segment, joined by
			// crossAppend.
			return c.apply(g.crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1237679).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Shape (m237780 A (z1237775 ...) ...), where A is taken without any check.
		/// </summary>
		public Flowable ProcessSexp10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null)
			{
				return BindTwoArgs10(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument to m237670 whatever it is, and the second must be a z1237775
		/// form. Label 0 then binds the rest. For example, (m237780 a (z1237775 b c) d) gives
		/// m237670=a, z1237679=(b c) and z1237777=(d). Fewer than two arguments fail.
		/// </summary>
		public Flowable BindTwoArgs10(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if(exp != Compound.nil)
			{
				Flowable x8 = ProcessSexp0(exp.car, cframe, env, globals);
				return x8.flatmap(new GenericInternalFunction(this, 0, new object[]{
					        exp.cdr,
					        env,
					        globals
				}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ChainStep0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment0(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237777, (Flowable)new SegmentAtom(exp, Compound.nil)));

		}
		
		/// <summary>
		/// Unlike ProcessSexp3 and ProcessSexp5, it keeps every argument of the z1237775 form in
		/// z1237679 and binds no z1238075, so (z1237775) matches too.
		/// </summary>
		public Flowable ProcessSexp0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null)
			{
				return ChainStep0Tail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ChainStep0Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail0(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237679, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Binder for rule 0. It uses the same one-element check but binds z1237737, which
		/// DefineAndForceAll reads.
		/// </summary>
		public Flowable BindArgumentFourth(Compound exp, Environment env, Globals globals)
		{
			Frame d = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				d = d.addBinding(new Binding(SymbolRegistry.z1237737, (Flowable)exp.car));
				return d;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFourth(Environment env, Globals globals)
		{
			return DefineAndForceAll(env, globals);
		}
		
		/// <summary>
		/// Runs five calls in a fixed order, each forced with forceAllSolutions before the next.
		/// First come m237730 and z1237867 on (WebClassAtom), then the definition of z1237733, then
		/// z1237867 and m237730 on (EmptyStringAtom), the reverse of the first pair's order.
		/// </summary>
		public Flowable DefineAndForceAll(Environment env, Globals globals)
		{
			
			env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound44 ?? (WebClassNames.UnsetCompound44 = new Compound(WebClassNames.WebClassAtom, Compound.nil)), null, globals).forceAllSolutions();
			
			env.lookupVariable(SymbolRegistry.z1237867).apply(WebClassNames.UnsetCompound44 ?? (WebClassNames.UnsetCompound44 = new Compound(WebClassNames.WebClassAtom, Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.z1237733, env.lookupVariable(SymbolRegistry.m237734).apply(WebClassNames.UnsetCompound34 ?? (WebClassNames.UnsetCompound34 = new Compound(WebClassNames.StateManagementAtom, Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.z1237737).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(SymbolRegistry.z1237867).apply(WebClassNames.UnsetCompound51 ?? (WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil)), null, globals).forceAllSolutions();
			
			env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound51 ?? (WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil)), null, globals).forceAllSolutions();
			// The result is read back from env after the last two calls rather than kept from the
			// definition step.
			return env.lookupVariable(SymbolRegistry.z1237733);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built above. state
		/// carries the remaining argument list, the environment and the globals, and arg is the
		/// frame from the previous match step. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
			            case 6:  res = ChainStep6((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 5:  res = ChainStep5((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 4:  res = ChainStep4Alt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 3:  res = ChainStep3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 2:  res = BindSegmentTail2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 1:  res = ChainStep9((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			            case 0:  res = ChainStep0((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return res;
		}

		/// <summary>
		/// Selects the rule that apply runs, 0 to 3; any other value matches no case there.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env goes to the base class, and cid is kept as the rule selector.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		
		/// <summary>
		/// Binds args with the selected rule's binder and, on success, evaluates that rule in
		/// this.env extended by the frame. If the binder rejects args, exp decides the result: the
		/// m237692 symbol gives the empty stream, any other SymbolAtom is returned as it is, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable fr = null;

			Flowable aux = null;
			switch(closureid)
			{
				case 3:
					aux = BindSingleArgument(args, this.env, globals);
					if (aux != KStream.theEmptyStream)
					{
						fr = Evaluate(this.env.adjoin((Frame)aux.getHead()), globals);
					}
					break;
				case 2:
					aux = BindFirstArgument(args, this.env, globals);
					if (aux != KStream.theEmptyStream)
					{
						 fr = EvaluateSecond(this.env.adjoin((Frame)aux.getHead()), globals);
					}
					break;
				case 1:
					aux = BindArgumentSecond(args, this.env, globals);
					if (aux != KStream.theEmptyStream)
					{
						 fr = EvaluateThird(this.env.adjoin((Frame)aux.getHead()), globals);
					}
					break;
				case 0:
					aux = BindArgumentFourth(args, this.env, globals);
					if (aux != KStream.theEmptyStream)
					{
						 fr = EvaluateFourth(this.env.adjoin((Frame)aux.getHead()), globals);
					}
					break;
			}
			// Tests aux rather than fr, so a rule that ran and returned Compound.nil keeps that
			// value. Only a failed binding reaches the fallback.
			if (aux == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.m237692)
				{
					fr = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					fr = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return fr;
			
		}
		
		/// <summary>
		/// Same rule over a different environment. The constructor does not keep globals, so
		/// passing null changes nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
	}
}
