/*
 * Implements four rewrite rules, selected by closureid. Each rule matches an argument list into a
 * binding Frame, then builds its result from a template evaluated in the closure's environment
 * extended with that frame. Matchers return either a single Frame, which is itself a Flowable, or
 * a stream of frames. Alternatives are threaded through flatmap and interleave with
 * GenericInternalFunction and GenericPromise continuations; these carry captured values in a state
 * array and re-enter call with a numeric label, so each label in call must agree with the state
 * order at its creation site. When no rule matches, apply returns an empty stream, returns the
 * expression itself if it is a symbol, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs (0 to 3) and is passed unchanged to copies made by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; only env reaches the base, so callers such as getcopy may pass null
		/// for it.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : 
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Rule 3 matcher: the first argument must be a SegmentAtom holding exactly one element,
		/// bound to XSymbol. The TypeReplacementEnabled guard must not be FALSE. The remaining
		/// arguments go to FlagCallingFromTyper. An empty argument list yields the empty stream.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// Label 16 receives each surviving frame and binds the rest of the arguments
				// (exp.cdr) in it.
				return (ResolveSegmentMatch(MatchSegmentAtom(exp.car, cframe, env, globals), env, globals)).flatmap(
				    new GenericInternalFunction(this, 16, exp.cdr, env, globals)
				); 
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the list, e.g. arguments (s a b)
		/// leave the segment (a b), and () leaves an empty segment, which still matches.
		/// </summary>
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.FlagCallingFromTyper,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Filters a candidate frame through the TypeReplacementEnabled value: an empty match or an
		/// empty lookup gives the empty stream, a single FALSE rejects the frame, and any other
		/// single value passes the frame through unchanged.
		/// </summary>
		public Flowable ResolveSegmentMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable z = null;
			if (!(matchresult == KStream.theEmptyStream))
			{
				// The guard is read with the candidate frame adjoined, so the frame's bindings are
				// visible to the lookup.
				z = LookupSegmentMarker(env.adjoin(((Frame)(object)matchresult)), globals);
				if (!(z == KStream.theEmptyStream))
				{
					if (z.isSingletonStream())
					{
						if (!(z == Globals.FALSE))
						{
							z = matchresult;
						}
						else
						{
							z = KStream.theEmptyStream;
						}
					}
					else
					{
						// For a multi-valued guard, label 15 returns the frame once for each value
						// that is not FALSE, so the frame may appear several times.
						z = z.flatmap(new GenericInternalFunction(this, 15, matchresult));
					}
				}
				else
				{
					z = KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return z;
		}

		public Flowable LookupSegmentMarker(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.TypeReplacementEnabled));
		}

		/// <summary>
		/// Only SegmentAtom expressions pass. The frame returned by BindSingleAtom replaces cframe,
		/// so the XSymbol binding is kept.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable z;
			if ((exp is SegmentAtom))
			{
				z = BindSingleAtom(((SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
				if (!(z == KStream.theEmptyStream))
				{
					cframe = ((Frame)(object)z);
				}
				else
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

		/// <summary>
		/// Requires a list of exactly one element: (a) binds XSymbol to a, while () or (a b) gives
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds Segment applied to the one-element list holding the result of
		/// ProcessDeclarationTypeChange on XSymbol consed onto the FlagCallingFromTyper segment.
		/// </summary>
		public Flowable ExpandOutputTemplate(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.Segment)).apply((env.lookupVariable(SymbolCatalog.ProcessDeclarationTypeChange)).apply(
                    (env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(
                          (env.lookupVariable(SymbolCatalog.FlagCallingFromTyper)).crossAppend(Compound.nil))
					, null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 2 matcher: it follows the same steps as rule 3, but any first argument is bound
		/// directly to XSymbol, with no SegmentAtom or length check.
		/// </summary>
		public Flowable MatchPatternTail(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return (ResolveTailMatch(BindTailAtom(exp.car, cframe, env, globals), env, globals)).flatmap(
				    new GenericInternalFunction(this, 13, exp.cdr, env, globals)
				); 
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.FlagCallingFromTyper,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same guard as ResolveSegmentMatch, with label 12 doing the per-value filter.
		/// </summary>
		public Flowable ResolveTailMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable z = null;
			if (!(matchresult == KStream.theEmptyStream))
			{
				z = LookupTailMarker(env.adjoin(((Frame)(object)matchresult)), globals);
				if (!(z == KStream.theEmptyStream))
				{
					if (z.isSingletonStream())
					{
						if (!(z == Globals.FALSE))
						{
							z = matchresult;
						}
						else
						{
							z = KStream.theEmptyStream;
						}
					}
					else
					{
						z = z.flatmap(new GenericInternalFunction(this, 12, matchresult));
					}
				}
				else
				{
					z = KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return z;
		}

		public Flowable LookupTailMarker(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.TypeReplacementEnabled));
		}

		public Flowable BindTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Unlike rule 3's template, the ProcessDeclarationTypeChangeActive result is returned as
		/// is, not wrapped in a Segment call.
		/// </summary>
		public Flowable ExpandTailTemplate(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.ProcessDeclarationTypeChangeActive)).apply((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons((env.lookupVariable(SymbolCatalog.FlagCallingFromTyper)).crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 1 matcher: the first argument must be a DimTag form whose arguments match the
		/// pattern below. The rest of the arguments are bound to FlagCallingFromTyper through label
		/// 10.
		/// </summary>
		public Flowable MatchPatternRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return (MatchRestHead(exp.car, cframe, env, globals)).flatmap(
				    new GenericInternalFunction(this, 10, exp.cdr, env, globals)
				); 
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.FlagCallingFromTyper,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// After the form's arguments match, label 9 adds a DimExpression binding to the whole
		/// form, which EvaluateNegatedQuery later reads.
		/// </summary>
		public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable r2 = null;
			r2 = CheckFunctorPrefix(exp, cframe, env, globals);
			return (r2).flatmap(
			    new GenericInternalFunction(this, 9, exp, env, globals)
			); 
		}

		public Flowable BindRestAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.DimExpression, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
		/// holds the functor's arguments.
		/// </summary>
		public Flowable CheckFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DimTag)) != null)
			{
				return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Collects the leading run of RenamesTo forms into RenamesFlag. For example, with
		/// arguments (R1 R2 W T "x"), R1 and R2 match, the segment end moves past each of them, W
		/// fails, and FinishMatch continues on (W T "x"). The first RenamesTo binds SSymbol in r2,
		/// so later ones must carry equal arguments.
		/// </summary>
		public Flowable MatchArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable r3 = null;
			Frame r2 = cframe;
			SegmentAtom r1 = new SegmentAtom(iseg, exp);
			// The RenamesFlag binding goes into cframe, while element matching runs on r2, so the
			// frame handed to FinishMatch is cframe plus RenamesFlag.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamesFlag, ((Flowable)r1)));		
			while (!(exp == Compound.nil))
			{
				if (!((r3 = MatchElement(exp.car, r2, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place. Several frames are handed to
					// label 8, which resumes this method on the remaining elements for each frame.
					if (r3.isSingletonStream())
					{
						r2 = ((Frame)(object)r3.getHead());
					}
					else
					{
						return (r3).flatmap(
						    new GenericInternalFunction(this, 8, exp, iseg, env, globals)
						); 
					}
				}
				else
				{
					// The first element that does not match ends the run; it and everything after
					// it go on to the next part of the pattern.
					return FinishMatch(exp, cframe, env, globals);
				}
				// setEnd is called on the same atom object that was placed in the RenamesFlag
				// binding.
				r1.setEnd(exp);
			}
			return FinishMatch(exp, cframe, env, globals);
		}

		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPrimaryFunctor(exp, cframe, env, globals);
		}

		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConsequent(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches an optional WithEventsTag marker. With the marker, two branches are interleaved:
		/// label 7 drops it and flags TRUE, while the other keeps it in place and flags FALSE, so
		/// it must then pass as the type. Without the marker, only the FALSE branch runs.
		/// </summary>
		public Flowable MatchConsequent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable z;
			if (Compound.nil == exp)
			{
				// With nothing left after the run, MatchTypedPair sees no type element and returns
				// the empty stream.
				return MatchTypedPair(new Compound(((Sexp)Globals.FALSE), exp), cframe, env, globals);
			}
			else
			{
				z = MatchHeadElement(exp.car, cframe, env, globals);
				if (!(z == KStream.theEmptyStream))
				{
					return (z).flatmap(
					    new GenericInternalFunction(this, 7, exp, env, globals)).interleave(((Forzable)(object)MatchTypedPair(new Compound(((Sexp)Globals.FALSE), exp), 
						     cframe, env, globals)));
					
				}
				else
				{
					return MatchTypedPair(new Compound(((Sexp)Globals.FALSE), exp), cframe, env, globals);
				}
			}
		}

		public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWfeFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Expects (flag type name) exactly: for example, (FALSE T "x") binds WithEventsFlag=FALSE
		/// and TheType=T if T passes the isType check, then matches "x". (FALSE T) or (FALSE T "x"
		/// y) gives the empty stream.
		/// </summary>
		public Flowable MatchTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.WithEventsFlag, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				if (!AMHelper.isType(SymbolCatalog.VbTypeObjectVariant, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheType, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one element must remain after the type.
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				// Label 6 keeps only the frames whose TheNewType passes CheckMatchSucceeded.
				return (MatchGuardElement(exp.car, cframe, env, globals)).flatmap(
				    new GenericInternalFunction(this, 6, env, globals)
				); 
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateMatchCheck(Environment env, Globals globals)
		{
			return CheckMatchSucceeded(env, globals);
		}

		public Flowable MatchGuardElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGuardSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Yields TRUE only when the first value of TheNewType is a SegmentAtom holding exactly one
		/// element that passes the VbVariantObjectReplacement type check, and FALSE otherwise.
		/// </summary>
		public Flowable CheckMatchSucceeded(Environment env, Globals globals)
		{
			Sexp sexpr = env.lookupVariable(SymbolCatalog.TheNewType).getHead();
			Flowable z = null;
			if (!((z = MatchSegmentValue(sexpr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable MatchSegmentValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable z;
			if ((expr is SegmentAtom))
			{
				z = CheckTypedSegment(((SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
				if (!(z == KStream.theEmptyStream))
				{
					cframe = ((Frame)(object)z);
				}
				else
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

		/// <summary>
		/// The one-element rule is the same as BindSingleAtom's. The frame is returned unchanged,
		/// since nothing is bound here.
		/// </summary>
		public Flowable CheckTypedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				if (!AMHelper.isType(SymbolCatalog.VbVariantObjectReplacement, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The name must be a StringAtom. Its character list goes to StringVarName, and the atom
		/// itself goes to VarName through label 2. Label 4 then computes TheNewType.
		/// </summary>
		public Flowable MatchGuardSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable r1 = null;
			r1 = MatchInputSequence(exp, cframe, env, globals);
			return (r1).flatmap(
			    new GenericInternalFunction(this, 4, exp, env, globals)
			); 
		}

		public Flowable RunPatternSearch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildPatternResult(cframe, env, globals);
		}

		/// <summary>
		/// Calls VariableDeclarationTypeReplacement with SolutionPathValue, VarName and Segment
		/// applied to TheType. Label 3 then binds TheNewType to each value of the result, one frame
		/// per value.
		/// </summary>
		public Flowable BuildPatternResult(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return (env.lookupVariable(SymbolCatalog.VariableDeclarationTypeReplacement)).apply((env.lookupVariable(SymbolCatalog.SolutionPathValue)).crossCons((env.lookupVariable(SymbolCatalog.VarName)).crossCons((env.lookupVariable(SymbolCatalog.Segment)).apply((env.lookupVariable(SymbolCatalog.TheType)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))
			, null, globals).flatmap(
			    new GenericInternalFunction(this, 3, cframe, env, globals)
			); 
		}

		public Flowable BindInputAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TheNewType, ((Flowable)exp)));
			return cframe;
		}

		public Flowable MatchInputSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable r1 = null;
			r1 = MatchStringLiteral(exp, cframe, env, globals);
			return (r1).flatmap(
			    new GenericInternalFunction(this, 2, exp, env, globals)
			); 
		}

		public Flowable BindInputLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Any other atom kind fails the match.
		/// </summary>
		public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return BindCharSequence(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStringSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.StringVarName,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The marker must be a WithEventsTag form with no arguments at all.
		/// </summary>
		public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WithEventsTag)) != null)
			{
				return CheckEmptyRemainder(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckEmptyRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Each element of the run must be a RenamesTo form, and its arguments then decide the
		/// match.
		/// </summary>
		public Flowable MatchPrimaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesTo)) != null)
			{
				return MatchFunctorRemainder(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first RenamesTo form binds its arguments to SSymbol. Later forms are compared
		/// against that binding.
		/// </summary>
		public Flowable MatchFunctorRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((cframe.getValue(SymbolCatalog.SSymbol)) == null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentBinding(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds SSymbol to a segment starting at iseg. The loop moves the segment's end (the same
		/// atom object placed in the binding) forward as exp advances, and CheckNilRemainder
		/// returns the frame once the remainder is nil.
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame r2 = cframe;
			Flowable r1 = null;
			SegmentAtom r0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol, ((Flowable)r0)));		
			while (!(exp == Compound.nil))
			{
				if (!((r1 = CheckNilRemainder(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// Label 1 resumes this method one element further on, from r2, the frame
					// captured before SSymbol was bound.
					return (r1).interleave(((Forzable)(new GenericPromise(this, 1, exp, iseg, r2, env, globals))));
					
				}
				else
				{
					exp = exp.cdr;
				}
				r0.setEnd(exp);
			}
			return CheckNilRemainder(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the arguments element by element with equalp against the bound segment, then
		/// requires nothing to be left. For example, with bound segment (a b): (a b) matches, (a)
		/// runs out and fails, and (a b c) leaves (c) and fails.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound r2 = null;
			Compound r1 = null;
			Sexp r3 = cframe.getBinding(SymbolCatalog.SSymbol).firstValue();
			if ((r3 is SegmentAtom))
			{
				SegmentAtom casted9 = ((SegmentAtom)(object)r3);
				r2 = casted9.getEnd();
				r1 = casted9.getStart();
			}
			else
			{
				// The SSymbol binding is expected to be a SegmentAtom; any other value raises this
				// error.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}		
			while (!(r1 == r2))
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(r1.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				r1 = r1.cdr;
				exp = exp.cdr;
			}
			return CheckBoundRemainder(exp, cframe, env, globals);
		}

		public Flowable CheckBoundRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable CheckNilRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Defines ResultDimExpression as DimTag applied to the list built from the RenamesFlag
		/// segment, then Segment applied either to nothing (flag FALSE) or to a new WithEventsTag
		/// call, then TheNewType, then VarName. When IsEmptySegment on FlagCallingFromTyper yields
		/// anything but FALSE, EvaluateNegatedQuery also runs before the new form is returned.
		/// </summary>
		public Flowable EvaluateMatchQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.ResultDimExpression, (env.lookupVariable(SymbolCatalog.DimTag)).apply((env.lookupVariable(SymbolCatalog.RenamesFlag)).crossAppend((((env.lookupVariable(SymbolCatalog.WithEventsFlag)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals) : (env.lookupVariable(SymbolCatalog.Segment)).apply((env.lookupVariable(SymbolCatalog.WithEventsTag)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).crossAppend((env.lookupVariable(SymbolCatalog.TheNewType)).crossAppend((env.lookupVariable(SymbolCatalog.VarName)).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
			((((env.lookupVariable(SymbolCatalog.IsEmptySegment)).apply((env.lookupVariable(SymbolCatalog.FlagCallingFromTyper)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? Globals.TRUE : EvaluateNegatedQuery(env, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.ResultDimExpression));
		}

		/// <summary>
		/// Reads the initial value from the original form (DimExpression) through GetInitValue. If
		/// IsNull on it yields FALSE, the value is set on the rebuilt form through
		/// SetInitializationValue.
		/// </summary>
		public Flowable EvaluateNegatedQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.InitializationValue, ((MUtils.the_sexecuting(SymbolCatalog.GetInitValue, (env.lookupVariable(SymbolCatalog.DimExpression))).apply(Compound.nil, null, globals)))))
			     .forceAllSolutions();
			return ((((env.lookupVariable(SymbolCatalog.IsNull)).apply((env.lookupVariable(SymbolCatalog.InitializationValue)).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(SymbolCatalog.SetInitializationValue, (env.lookupVariable(SymbolCatalog.ResultDimExpression)))
				.apply((env.lookupVariable(SymbolCatalog.InitializationValue)).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Rule 0 matcher: it needs at least one argument, binds the first one to Declaration and
		/// the rest to FlagCallingFromTyper. Its template simply returns Declaration.
		/// </summary>
		public Flowable MatchStartSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Declaration, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindStartSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindStartSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.FlagCallingFromTyper,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable LookupStartVariable(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.Declaration));
		}

		/// <summary>
		/// Continuation entry point. Each label unpacks state in the order the matching
		/// GenericInternalFunction or GenericPromise was created with, and arg is the frame or
		/// value produced by the previous step.
		/// </summary>
		public override Flowable call(int label, Object [] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 17:
					// Labels 17, 14, 11 and 0 apply a rule's template for each frame in
					// CallXOperator mode, using the static addjoinresult as a scratch slot for the
					// extended environment.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Frame)(object)arg.getHead()));
					return ExpandOutputTemplate(InternalFunction.addjoinresult, ((Globals)state[0]));
				case 16:
					return MatchSegmentRest(((Compound)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 15:
					if (!(arg == Globals.FALSE))
					{
						return ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 14:
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Frame)(object)arg.getHead()));
					return ExpandTailTemplate(InternalFunction.addjoinresult, ((Globals)state[0]));
				case 13:
					return MatchSegmentRemainder(((Compound)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 12:
					if (!(arg == Globals.FALSE))
					{
						return ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 11:
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Frame)(object)arg.getHead()));
					return EvaluateMatchQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
				case 10:
					return MatchRestSegment(((Compound)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 9:
					return BindRestAtom(((Sexp)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 8:
					return MatchArgumentSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)(Frame)(object)arg), ((Environment)state[2]), ((Globals)state[3]));
				case 7:
					// state[0] still starts with the WithEventsTag marker, so its cdr drops the
					// marker and the flag becomes TRUE.
					return MatchTypedPair(new Compound(((Sexp)Globals.TRUE), ((Compound)state[0]).cdr), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 6:
					Flowable z = null;
					// The check runs in the stored environment extended by the candidate frame.
					// The frame itself, not the check result, is what passes on.
					z = EvaluateMatchCheck((((Environment)state[0])).adjoin(((Frame)(Frame)(object)arg)), ((Globals)state[1]));
					if (!(z == KStream.theEmptyStream))
					{
						if (z.isSingletonStream())
						{
							if (!(z == Globals.FALSE))
							{
								return ((Flowable)arg);
							}
							else
							{
								return KStream.theEmptyStream;
							}
						}
						else
						{
							return z.flatmap(new GenericInternalFunction(this, 5, arg));
						}
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 5:
					if (!(arg == Globals.FALSE))
					{
						return ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 4:
					return RunPatternSearch(((Sexp)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 3:
					return BindInputAtom(arg, ((Frame)state[0]), ((Environment)state[1]), ((Globals)state[2]));
				case 2:
					return BindInputLabel(((Sexp)state[0]), ((Frame)(Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				case 1:
					return MatchSegmentBinding(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				case 0:
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Frame)(object)arg.getHead()));
					return LookupStartVariable(InternalFunction.addjoinresult, ((Globals)state[0]));
			}
			return result;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. exp decides the mode and the fallback when
		/// nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tempflow = null;
			switch(closureid)
			{
				case 3:
					tempflow = MatchPatternSequence(args, env, globals);
					if (!(tempflow == KStream.theEmptyStream))
					{
						// Outside CallXOperator mode, only the first matching frame is used, and
						// its template result is returned directly.
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = ExpandOutputTemplate(env.adjoin(((Frame)(Frame)(object)tempflow.getHead())), globals);
						}
						else
						{
							// In CallXOperator mode, every matching frame is expanded lazily
							// through the rule's continuation label.
							return (tempflow).flatmap(new GenericInternalFunction(this, 17, globals));
						}
					}
					break;
				case 2:
					tempflow = MatchPatternTail(args, env, globals);
					if (!(tempflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = ExpandTailTemplate(env.adjoin(((Frame)(Frame)(object)tempflow.getHead())), globals);
						}
						else
						{
							return (tempflow).flatmap(new GenericInternalFunction(this, 14, globals));
						}
					}
					break;
				case 1:
					tempflow = MatchPatternRest(args, env, globals);
					if (!(tempflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = EvaluateMatchQuery(env.adjoin(((Frame)(Frame)(object)tempflow.getHead())), globals);
						}
						else
						{
							return (tempflow).flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
					break;
				case 0:
					tempflow = MatchStartSegment(args, env, globals);
					if (!(tempflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = LookupStartVariable(env.adjoin(((Frame)(Frame)(object)tempflow.getHead())), globals);
						}
						else
						{
							return (tempflow).flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
			}if (tempflow == KStream.theEmptyStream)
			{
				// With no match, CallXOperator mode gives an empty stream, a symbol expression is
				// returned as it is, and anything else raises OutOfTheLanguageException.
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy shares closureid but uses the given environment; globals is passed as null
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	}
}
