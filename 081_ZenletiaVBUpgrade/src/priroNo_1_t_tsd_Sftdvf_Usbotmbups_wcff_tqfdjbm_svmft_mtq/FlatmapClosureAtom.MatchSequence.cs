/*
 * Matches parsed expression lists against a fixed pattern and yields a Flowable of environment
 * frames, one per successful match, with KStream.theEmptyStream standing for failure. Functor
 * checks through WfeHelper test a head against a SymbolCatalog symbol and pass the arguments to
 * list matchers, which add bindings such as Value, TheName, Decl, Mods, P and the OtherDims
 * symbols to the frame. Guard steps evaluate Kablok functions in env adjoined with a candidate
 * frame and drop the frame when the result is Globals.FALSE. When a step yields several results,
 * matching resumes through GenericInternalFunction or GenericPromise objects built on this atom
 * with a numeric selector and captured arguments, so those argument arrays must stay in step with
 * that dispatch.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
		public partial class FlatmapClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			/// <summary>
			/// Matches the first element with MatchFunctorArguments and continues on exp.cdr for
			/// every resulting frame through a continuation that captures the rest of the list, env
			/// and globals. cframe is not captured, so later steps start from the frames the first
			/// match returns. A nil list yields the empty stream.
			/// </summary>
			public  Flowable MatchSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{
						exp.cdr, 
						env, 
						globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only when exp holds exactly one element, because the guard is true only
			/// when exp is not nil and its cdr is nil. For example, (x) binds Value to x and
			/// returns the frame, while () and (x y) both give the empty stream.
			/// </summary>
			public  Flowable BindSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
				{
					cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, ((Flowable)(exp.car))))));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts exp only if WfeHelper.wfeFunctorCheckExpression, given AmpId, returns
			/// non-null; that result is cast to Compound and its cdr, the arguments after the head,
			/// goes to MatchArgumentList. A null result gives the empty stream.
			/// </summary>
			public  Flowable MatchFunctorArguments (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The assignment replaces exp with the helper's result before the null test, so
				// the cast below applies to that result rather than to the argument as passed.
				if (!(((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.AmpId))))))) == null))
				{
					return MatchArgumentList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one argument, by the same test as BindSingleElement; that element
			/// is bound to TheName and the frame is filtered by the guard in ResolveMatchResult.
			/// With no arguments or several, the guard is never evaluated.
			/// </summary>
			public  Flowable MatchArgumentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
				{
					return ResolveMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Filters a candidate frame by evaluating BuildMatchExpression in env adjoined with
			/// that frame, so the guard sees the TheName binding made just before. An empty
			/// candidate fails without evaluating anything.
			/// </summary>
			public  Flowable ResolveMatchResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(!(object.ReferenceEquals(matchresult, KStream.theEmptyStream))))
				{
					return KStream.theEmptyStream;
				}
				Flowable ierror = null;
				ierror = BuildMatchExpression(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))))), globals);
				if (!(!(object.ReferenceEquals(ierror, KStream.theEmptyStream))))
				{
					ierror = KStream.theEmptyStream;
				}
				else
				{
					// A single guard value is decided at once: anything other than the shared
					// Globals.FALSE object keeps the candidate frame and FALSE drops it. The test
					// is by reference, so only that exact object counts as false.
					if (!(!(ierror.isSingletonStream())))
					{
						if (!(object.ReferenceEquals(ierror, Globals.FALSE)))
						{
							ierror = matchresult;
						}
						else
						{
							ierror = KStream.theEmptyStream;
						}
					}
					else
					{
						// Several guard values are mapped through a continuation that captures the
						// candidate frame, so each value is judged against the same frame.
						ierror = ierror.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{
							matchresult}));
					}
				}
				return ierror;
			}
			/// <summary>
			/// Applies the function bound to EqualPredicate to two arguments: the function bound to
			/// StringDowncase applied to the value of TheName, and the same function applied to
			/// what GetName returns when called through MUtils.the_sexecuting on the value of Decl
			/// with no arguments. Each argument list is built by crossCons onto Compound.nil, and
			/// both TheName and Decl must be bound in env before this runs.
			/// </summary>
			public  Flowable BuildMatchExpression (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(
					env.lookupVariable(SymbolCatalog.StringDowncase).apply(env.lookupVariable(SymbolCatalog.TheName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable)(null)), globals).crossCons(
						env.lookupVariable(SymbolCatalog.StringDowncase).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable)(null)), globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
					((Flowable)(null)), globals);
			}
			/// <summary>
			/// Binds TheName to exp and returns the extended frame as the only result; there is no
			/// test, so this step does not reject any element.
			/// </summary>
			public  Flowable BindMatchedExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheName, ((Flowable)(exp))))));
				return cframe;
			}
			/// <summary>
			/// Accepts a head checked against AmpLineRem and then, through CheckEndOfTail, requires
			/// exactly one argument after it; that argument is not bound.
			/// </summary>
			public  Flowable MatchFunctorTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.AmpLineRem))))))) == null))
				{
					return CheckEndOfTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public  Flowable CheckEndOfTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Same exactly-one-element test as BindSingleElement: (a) returns cframe
				// unchanged, while () and (a b) fail.
				if (!(((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a head checked against AmpDimList and matches its arguments as a segment
			/// sequence, with both the cursor and the segment start at the first argument.
			/// </summary>
			public  Flowable MatchFunctorOnce (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.AmpDimList))))))) == null))
				{
					return MatchSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public  Flowable MatchSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSegmentSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Consumes the run of leading VbModifier elements, binds Mods to a SegmentAtom
			/// covering it, and hands the rest to MatchRepeatedSegment. The run is greedy: a
			/// failing element ends the loop and no shorter prefix is tried. For example, with (m1
			/// m2 d) where only m1 and m2 are modifiers, Mods spans m1 m2 and MatchRepeatedSegment
			/// receives (d).
			/// </summary>
			public  Flowable MatchSegmentSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable matchresult = null;
				// nframe, the frame without the Mods binding, is what each element is tested
				// against; cframe gains Mods below and is passed on when the run ends.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new SegmentAtom(iseg, exp);
				// The segment starts empty, with start and end both at exp; setEnd later moves the
				// end of seg, the object handed to this binding.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mods, ((Flowable)(seg))))));
				while (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// A failing element ends the run, and the remaining list, that element
					// included, goes on with the Mods-bound frame.
					if (object.ReferenceEquals((matchresult = ((Flowable)(MatchTypedElement(exp.car, nframe, env, globals)))), KStream.theEmptyStream))
					{
						return MatchRepeatedSegment(exp, cframe, env, globals);
					}
					exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
					// One result is carried forward as the next frame; several results stop the
					// loop and are each continued with the remaining list, iseg, env and globals.
					if (matchresult.isSingletonStream())
					{
						nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()));
					}
					else
					{
						return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{
							exp, 
							iseg, 
							env, 
							globals}));
					}
					// The end moves only after a successful element, so the segment stops just
					// before the first failing element, or at nil.
					seg.setEnd(exp);
				}
				return MatchRepeatedSegment(exp, cframe, env, globals);
			}
			/// <summary>
			/// Succeeds, returning cframe unchanged, only if AMHelper.isType reports exp as
			/// VbModifier; no binding is added.
			/// </summary>
			public  Flowable MatchTypedElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			public  Flowable MatchRepeatedSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchRepeatedSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds OtherDims1 to a segment growing from iseg and, at each cut, tries the rest of
			/// the list with MatchSequenceRest, shortest segment first. For (d1 d2) it first tries
			/// OtherDims1 empty with rest (d1 d2), then OtherDims1 spanning d1 with rest (d2). The
			/// first cut whose rest matches returns those frames interleaved with a promise
			/// capturing that cut, iseg and the frame without OtherDims1.
			/// </summary>
			public  Flowable MatchRepeatedSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Flowable matchresult = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg = new SegmentAtom(iseg, exp);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherDims1, ((Flowable)(nseg))))));
				while (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// The rest is matched against cframe, which already holds OtherDims1.
					if (!(object.ReferenceEquals((matchresult = ((Flowable)(MatchSequenceRest(exp, cframe, env, globals)))), KStream.theEmptyStream)))
					{
						return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{
							exp, 
							iseg, 
							nframe, 
							env, 
							globals}));
					}
					exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
					nseg.setEnd(exp);
				}
				// exp is nil here, and MatchSequenceRest returns the empty stream for nil, so
				// reaching this line yields no frames.
				return (((Flowable)(MatchSequenceRest(exp, cframe, env, globals))));
			}
			/// <summary>
			/// Matches the first element with MatchSingleElement, filters it through
			/// ResolveSegmentResult, and continues on exp.cdr for every surviving frame via a
			/// continuation capturing the rest, env and globals.
			/// </summary>
			public  Flowable MatchSequenceRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return ResolveSegmentResult(MatchSingleElement(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{
						exp.cdr, 
						env, 
						globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds OtherDims2 to a SegmentAtom running from exp to Compound.nil, that is, every
			/// remaining element, and returns the extended frame without any test.
			/// </summary>
			public  Flowable BindWholeSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindSegmentValue(exp, exp, cframe, env, globals);
			}
			public  Flowable BindSegmentValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherDims2, ((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))));
			}
			/// <summary>
			/// Same guard rule as ResolveMatchResult with FinishSegmentMatch as the guard: an empty
			/// candidate fails, a single non-FALSE value keeps the frame, FALSE drops it, and
			/// several values are mapped with the frame captured.
			/// </summary>
			public  Flowable ResolveSegmentResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(!(object.ReferenceEquals(matchresult, KStream.theEmptyStream))))
				{
					return KStream.theEmptyStream;
				}
				Flowable ierror = null;
				// Adjoining the candidate frame lets the guard find the Decl bound by
				// MatchSingleElement.
				ierror = FinishSegmentMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))))), globals);
				if (!(!(object.ReferenceEquals(ierror, KStream.theEmptyStream))))
				{
					ierror = KStream.theEmptyStream;
				}
				else
				{
					if (!(!(ierror.isSingletonStream())))
					{
						if (!(object.ReferenceEquals(ierror, Globals.FALSE)))
						{
							ierror = matchresult;
						}
						else
						{
							ierror = KStream.theEmptyStream;
						}
					}
					else
					{
						ierror = ierror.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{
							matchresult}));
					}
				}
				return ierror;
			}
			/// <summary>
			/// Calls ValidChangeInit through MUtils.the_sexecuting on the value of Decl with no
			/// arguments; ResolveSegmentResult interprets the result.
			/// </summary>
			public  Flowable FinishSegmentMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ValidChangeInit, env.lookupVariable(SymbolCatalog.Decl)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable)(null)), globals);
			}
			/// <summary>
			/// Accepts exp only if AMHelper.isType reports it as VbDimWithInitialization, and binds
			/// Decl to it for the guard in FinishSegmentMatch.
			/// </summary>
			public  Flowable MatchSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (AMHelper.isType(SymbolCatalog.VbDimWithInitialization, exp, env, globals))
				{
					cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decl, ((Flowable)(exp))))));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Accepts a head checked against AmpRemtyper and matches its arguments with
			/// MatchInterleavedBody.
			/// </summary>
			public  Flowable MatchInterleaveFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.AmpRemtyper))))))) == null))
				{
					return MatchInterleavedBody((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// If P already has a value, the arguments must repeat that earlier segment; otherwise
			/// P is bound fresh to a segment of these arguments.
			/// </summary>
			public  Flowable MatchInterleavedBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(object.ReferenceEquals(cframe.getValue(SymbolCatalog.P), null)))
				{
					return MatchLiteralSegment(exp, cframe, env, globals);
				}
				else
				{
					return MatchInterleavedSegment(exp, exp, cframe, env, globals);
				}
			}
			/// <summary>
			/// Binds P to a segment growing from iseg and stops at the first cut where
			/// CheckEmptyTail succeeds. That happens only at nil, so the loop walks the whole list:
			/// for (a b c) the end moves three times and the frame returned has P spanning a, b and
			/// c.
			/// </summary>
			public  Flowable MatchInterleavedSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Flowable matchresult = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg = new SegmentAtom(iseg, exp);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, ((Flowable)(nseg))))));
				while (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					if (!(object.ReferenceEquals((matchresult = ((Flowable)(CheckEmptyTail(exp, cframe, env, globals)))), KStream.theEmptyStream)))
					{
						return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{
							exp, 
							iseg, 
							nframe, 
							env, 
							globals}));
					}
					exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
					nseg.setEnd(exp);
				}
				// exp is nil here, so CheckEmptyTail returns the frame holding P.
				return (((Flowable)(CheckEmptyTail(exp, cframe, env, globals))));
			}
			/// <summary>
			/// Compares exp with the segment bound to P element by element using equalp, walking
			/// from its start cell to its end cell. It fails if exp runs out first or a pair
			/// differs, and CheckLiteralEnd then requires exp to be used up. With P spanning (x y),
			/// exp (x y) succeeds, (x y z) fails at the end check and (x) fails in the loop.
			/// </summary>
			public  Flowable MatchLiteralSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lse = null; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ise = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundSegment = cframe.getBinding(SymbolCatalog.P).firstValue();
				if (((object)boundSegment is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundSegment;
					lse = seg.getEnd();
					ise = seg.getStart();
				}
				else
				{
					// A P value that is not a SegmentAtom raises an exception instead of returning
					// a failed match.
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				// Cells are compared by reference, so the walk stops at the exact cell where the
				// segment ended.
				while (!(object.ReferenceEquals(ise, lse)))
				{
					if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						return KStream.theEmptyStream;
					}
					else if (!(exp.car.equalp(ise.car)))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						ise = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(ise.cdr);
						exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
					}
				}
				return CheckLiteralEnd(exp, cframe, env, globals);
			}
			/// <summary>
			/// Succeeds with cframe only when exp is nil, meaning the literal comparison consumed
			/// every element.
			/// </summary>
			public  Flowable CheckLiteralEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			/// <summary>
			/// Succeeds with cframe only when exp is nil; any remaining element gives the empty
			/// stream.
			/// </summary>
			public  Flowable CheckEmptyTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		} /* End of the 'Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.FlatmapClosureAtom' class */
	} /* End of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq */
