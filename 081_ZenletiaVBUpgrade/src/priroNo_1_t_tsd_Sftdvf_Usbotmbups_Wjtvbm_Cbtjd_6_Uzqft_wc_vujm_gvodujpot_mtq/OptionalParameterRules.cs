/*
 * Implements four pattern-matching rules over argument lists of parsed s-expressions, and apply
 * picks one of them by closureid. Each rule's matcher walks the list from left to right and adds
 * bindings to a Frame that starts at PairFrame.nil. A matcher returns that frame, a stream of
 * frames, or KStream.theEmptyStream when nothing matches. When a step can yield several frames,
 * the rest of the walk goes to a GenericInternalFunction with a numeric label, and call maps that
 * label back to the next matcher or body using the saved state array. On a match, apply adjoins
 * the frame to the closure's environment and runs the rule body, which reads the bindings back by
 * symbol; on no match the result depends on exp.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// A closure atom whose closureid picks the rule: 3 builds an accessor expression for a default
	/// value, 2 returns the bound default value, 1 annotates a bound expression, and 0 returns the
	/// third of five arguments. The suffixes 1, 2 and 3 on the matchers name the rule family they
	/// belong to. The three families differ only in what must follow the argument form.
	/// </summary>
	[Serializable]
	public class OptionalParameterRules : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. It expects args shaped as (completeName argForm marker FALSE x). The
		/// first element is bound to CompleteName and the second must pass MatchArg3. Label 15 then
		/// checks the remaining elements through MatchDefaultValueMarker3 and
		/// MatchFalseAndExpression. An empty list or a list of one element yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalWithoutDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty, and each matched element adds one binding on top of the
			// previous frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result;
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty list is detected by reference comparison with Compound.nil, as everywhere
			// else in this class.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = result.addBinding(
				                           new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName, exp.car)); 
				// Advancing exp makes the next check look at the second element.
				exp = exp.cdr;			                           
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A list that holds only the complete name has no argument form and fails here.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// flatmap runs the label-15 continuation on each frame that MatchArg3 yields. The
				// state carries the tail after the argument form, then env and globals, in the
				// order call unpacks them.
				return MatchArg3(exp.car, result, env, globals).flatmap(
				                                                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals)
				                                                      );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// local_dispatch_method
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueMarker3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first remaining element must pass the default-value marker test. Label 14 then
			// checks the rest with MatchFalseAndExpression, so for (marker FALSE x) the
			// continuation receives (FALSE x).
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchDefaultValueSymbol3 adds no binding. It either passes the frame through or
				// yields the empty stream, which ends the match.
				return MatchDefaultValueSymbol3(exp.car, cframe, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two elements where the first is equalp to Globals.FALSE. It binds X to
		/// the second element and lets FilterByFeature decide whether the frame survives. Example:
		/// (FALSE y) binds X to y, while (TRUE y), (FALSE) and (FALSE y z) all yield the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseAndExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated OR rejects both an empty list and a first element that is not FALSE. The
			// code advances past FALSE only when neither holds.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				// After this step exp starts at the element that will become X.
				exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one element may remain after FALSE: exp must be non-nil and its cdr must be
			// nil.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The single remaining element becomes X, which CheckDefaultOptionalFeature later
				// passes to Equal together with FALSE.
				return FilterByFeature(BindX(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps matchresult only when CheckDefaultOptionalFeature, run in env extended with
		/// matchresult's bindings, does not answer FALSE. matchresult is cast to Frame, so it must
		/// be the frame that BindX returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByFeature(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable the_cond_result14;
			// A failed match passes straight through, and the feature check is not run.
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			else{the_cond_result14 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;}
			// Adjoining the frame lets the check find X through env.lookupVariable.
			the_cond_result14 = CheckDefaultOptionalFeature(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// An empty answer from the check drops the match.
			if ((object) the_cond_result14 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				the_cond_result14 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (the_cond_result14.isSingletonStream())
			{
				// A single answer that is the FALSE object itself drops the match. Any other
				// single answer keeps matchresult unchanged.
				the_cond_result14 = ((object) the_cond_result14 == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : matchresult);
			}else the_cond_result14 = the_cond_result14.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, matchresult));
			// At this point the_cond_result14 is the empty stream, matchresult, or the stream
			// flatmapped through label 13. That stream yields matchresult once for each non-FALSE
			// answer, so the same frame can appear more than once.
			return the_cond_result14;
		}
		/// <summary>
		/// Calls the IsFeatureOn method of the object bound to SwitchableFeatureManager with the
		/// value bound to SwFeatureDefaultOptionalValue. If the head of that answer is FALSE, the
		/// result is Globals.FALSE. Otherwise it applies the function bound to Equal to (X FALSE)
		/// and returns whatever that call yields, which may be several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefaultOptionalFeature(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each crossCons chain that ends in Compound.nil builds an argument list: (value) for
			// the feature check and (X FALSE) for the comparison.
			return (object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureDefaultOptionalValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Adds X bound to exp on top of cframe and returns the frame itself as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts an element only when wfeFunctorCheckExpression accepts it for DefaultValueSymbol
		/// and the cdr of the returned compound is nil, which MatchDefaultValueEnd3 tests. The
		/// frame passes through without a new binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSymbol3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the helper's result, and null means the element was
			// not accepted.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefaultValueSymbol)) != null)
			{
				return MatchDefaultValueEnd3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with cframe only on an empty tail, so a marker form that carries extra elements
		/// is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueEnd3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument form must pass the check for ArgSymbol. The tail of the returned compound
		/// holds the parameter parts that MatchArgContents3 reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArg3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchArgContents3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first part must be accepted by MatchOptional3. Label 12 then matches the remainder
		/// as ByVal items followed by type, name and default. For a tail (opt byval T n d), label
		/// 12 receives (byval T n d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgContents3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchOptional3 returns either the frame or the empty stream. flatmap with label
				// 12 continues on the parts after the optional form.
				return MatchOptional3(exp.car, cframe, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// local_dispatch_method
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the loop with iseg and exp at the same cell, so the segment begins empty.
			return MatchByValSegmentLoop3(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes leading elements accepted by MatchByValItem3, records them as a SegmentAtom
		/// bound to IsByVal, and then requires the rest to be exactly type, name and default. The
		/// loop is greedy and never retries with a shorter segment. Example: for (byval T n d),
		/// byval is consumed and the end moves to (T n d). T is then rejected, and
		/// MatchTypeNameAndDefault3 binds Type=T, ArgName=n and DefaultValue=d. For (byval n d),
		/// only two elements remain and the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegmentLoop3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable curr_result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matches;
			// The segment object is bound before the loop starts, and setEnd then moves the end of
			// that same SegmentAtom after each consumed item.
			matches = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, matches));
			prev_result = cframe;
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each item is tested against prev_result. The item matchers here return the frame
				// they are given, so prev_result stays equal to cframe and the later calls with
				// cframe lose no bindings.
				if ((object) (curr_result = MatchByValItem3(exp.car, prev_result, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame keeps the loop running in place. Several frames hand the rest
					// of the list, already advanced past this item, to label 11 once per frame.
					if (curr_result.isSingletonStream())
					{
						prev_result = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr_result.getHead();
						
						
					}else
					{
						// Label 11 re-enters this loop with the advanced exp and the original
						// iseg, so each frame gets a new SegmentAtom that spans from iseg to the
						// current position.
						return curr_result.flatmap(
						                           new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp, iseg, env, globals)
						                           );}
				}
				else
				{
					
					// A rejected item ends the segment. The remaining list, starting at that item,
					// must then be exactly type, name and default.
					return MatchTypeNameAndDefault3(exp, cframe, env, globals);
				}
				// The end moves only after an accepted item, so a rejected item stays outside the
				// segment.
				matches.setEnd(exp);
				continue;
			}
			
			// Reached when every element was consumed as a ByVal item. The empty rest cannot hold
			// three elements, so the match fails.
			return MatchTypeNameAndDefault3(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValItem3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByVal3(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly three elements and binds them in order to Type, ArgName and
		/// DefaultValue; any other length yields the empty stream. Example: (Integer count 0) adds
		/// Type=Integer, ArgName=count and DefaultValue=0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeNameAndDefault3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length counts only the remaining elements, so ByVal items already consumed do not
			// count toward the three.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, exp.car));
				exp = exp.cdr;
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same acceptance test as the other marker checks, but for ByValSymbol. The
		/// element passes only with an empty tail, and the frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByVal3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return MatchByValEnd3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty tail means the ByVal form carried nothing extra; any extra element rejects the
		/// item and ends the segment in the loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValEnd3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The optional form must have an empty tail. On success the frame passes through
		/// unchanged, so this step records only that the match happened.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchOptionalEnd3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3, run in env extended with the match frame. It defines SubName and
		/// ClassName from CompleteName using the functions bound to GetRightSide and GetLeftSide.
		/// It then builds DefValue, applies SetType with the matched Type and returns DefValue.
		/// Each step calls forceAllSolutions so that its definition exists before a later lookup
		/// reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDefaultValueAccessor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SubName must be defined before the DefValue step, which appends it to
			// UnderscoreString and ArgName.
			env.defineVariable(Symbols.SubName, env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// ClassName must be defined before the DefValue step, which passes it to
			// IsAClassWithInterface and StringAppend.
			env.defineVariable(Symbols.ClassName, env.lookupVariable(Symbols.GetLeftSide).apply(env.lookupVariable(Symbols.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// DefValue combines two names. The left name is ClassName, with CoclassSufixStr
			// appended when IsAClassWithInterface on InterfacesManager does not answer FALSE,
			// followed by DefaultOptionalValueSuffix. The right name is SubName, UnderscoreString
			// and ArgName appended together. IdMarker wraps each name, DotMarker receives the
			// pair, and PretranslatedExpSymbol receives that result. With ClassName C, SubName S,
			// ArgName a and no interface, the names are C+DefaultOptionalValueSuffix and
			// S+UnderscoreString+a.
			env.defineVariable(Symbols.DefValue, env.lookupVariable(Symbols.PretranslatedExpSymbol).apply(env.lookupVariable(Symbols.DotMarker).apply(env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.StringAppend).apply(((object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsAClassWithInterface, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.ClassName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.ClassName) : env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ClassName).crossCons(env.lookupVariable(Symbols.CoclassSufixStr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(UpgradeSymbols.DefaultOptionalValueSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.SubName).crossCons(UpgradeSymbols.UnderscoreString.crossCons(env.lookupVariable(Symbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// SetType is called on the DefValue object with the Type bound by the matcher, so the
			// built expression carries the parameter's type.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable(Symbols.DefValue)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Looking DefValue up again returns the value defined above, after SetType has been
			// applied to it.
			return env.lookupVariable(Symbols.DefValue);
		}
		/// <summary>
		/// Matcher for rule 2. It uses the same layout as rule 3 up to the default-value marker.
		/// After the marker, exactly two elements must follow with FALSE first, and the second one
		/// is not bound. No feature check runs here. Labels 9, 8, 7 and 6 resume this walk.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalWithDefault(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result;
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = result.addBinding(
				                           new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName, exp.car)); 
				exp = exp.cdr;			                           
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// flatmap with label 9 continues each frame from MatchArg2 on the elements after
				// the argument form.
				return MatchArg2(exp.car, result, env, globals).flatmap(
				                                                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals)
				                                                      );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// local_dispatch_method
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueMarker2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first element after the argument form must pass the default-value marker test.
			// Label 8 then hands the rest to MatchFalseFlag.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchDefaultValueSymbol2(exp.car, cframe, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two elements whose first is equalp to FALSE and skips the second without
		/// binding it. Example: (FALSE y) keeps the frame, while (FALSE) and (TRUE y) give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test comes before the FALSE test, so a list of any other length fails
			// without looking at its elements.
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
				exp = exp.cdr; exp = exp.cdr;
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same test as MatchDefaultValueSymbol3: the element must be accepted for
		/// DefaultValueSymbol with an empty tail, and the frame passes through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSymbol2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefaultValueSymbol)) != null)
			{
				return MatchDefaultValueEnd2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueEnd2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument form must pass the check for ArgSymbol. Its tail then goes to
		/// MatchArgContents2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArg2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchArgContents2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first part must be an optional form. Label 7 matches the rest as ByVal items plus
		/// type, name and default, exactly as the rule-3 family does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgContents2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchOptional2(exp.car, cframe, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// local_dispatch_method
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByValSegmentLoop2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same greedy segment loop as MatchByValSegmentLoop3. When an item yields several
		/// frames it resumes through label 6, and it finishes with MatchTypeNameAndDefault2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegmentLoop2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable curr_result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matches;
			matches = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, matches));
			prev_result = cframe;
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((object) (curr_result = MatchByValItem2(exp.car, prev_result, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (curr_result.isSingletonStream())
					{
						prev_result = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr_result.getHead();
						
						
					}else
					{
						return curr_result.flatmap(
						                           new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, iseg, env, globals)
						                           );}
				}
				else
				{
					
					return MatchTypeNameAndDefault2(exp, cframe, env, globals);
				}
				matches.setEnd(exp);
				continue;
			}
			
			return MatchTypeNameAndDefault2(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValItem2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByVal2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Performs the same three-element binding as MatchTypeNameAndDefault3. The DefaultValue
		/// bound here is what ReturnDefaultValue later hands back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeNameAndDefault2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, exp.car));
				exp = exp.cdr;
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByVal2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return MatchByValEnd2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValEnd2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchOptionalEnd2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2. It returns the element bound to DefaultValue during matching, with no
		/// further evaluation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefaultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.DefaultValue);
		}
		/// <summary>
		/// Matcher for rule 1, expecting (completeName argForm exprForm nativeFlag activexCheck).
		/// The argument form holds an optional form, ByVal items and exactly type and name, with no
		/// default. The third element must pass the default-value marker test and is itself bound
		/// as Expr. The last two elements are bound as IsNativeFlag and ActivexCheck, and labels 4,
		/// 3, 2, 1 and 0 resume the walk.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalWithExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result;
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = result.addBinding(
				                           new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName, exp.car)); 
				exp = exp.cdr;			                           
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 4 takes the elements after the argument form into MatchDefaultValueExpr.
				return MatchArg1(exp.car, result, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// local_dispatch_method
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element after the argument form goes to MatchDefaultValueBinding. Label 3 then
			// needs exactly the remaining two elements.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchDefaultValueBinding(exp.car, cframe, env, globals).flatmap(
				                                                     new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals)
				                                                     );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly two elements, in order, to IsNativeFlag and ActivexCheck; any other count
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeAndActivex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNativeFlag, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ActivexCheck, exp.car));
				exp = exp.cdr;
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests exp with MatchDefaultValueSymbol1, and label 2 then binds Expr to the same exp.
		/// The reassignment of exp inside MatchDefaultValueSymbol1 changes only that method's
		/// parameter, so state[0] is the element as passed in here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable false_if_true;
			false_if_true = MatchDefaultValueSymbol1(exp, cframe, env, globals);
			return false_if_true.flatmap(
			                             new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals)
			                             );
		}
		/// <summary>
		/// Adds Expr bound to exp. This step is reached only through label 2, after the marker test
		/// has accepted exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr, exp));
			return cframe;
		}
		/// <summary>
		/// Applies the same test as the other marker checks for DefaultValueSymbol, with an empty
		/// tail, and passes the frame through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSymbol1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefaultValueSymbol)) != null)
			{
				return MatchDefaultValueEnd1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueEnd1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument form must pass the check for ArgSymbol, and its tail goes to
		/// MatchArgContents1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArg1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchArgContents1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first part must be an optional form. Label 1 matches the rest as ByVal items
		/// followed by exactly type and name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgContents1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchOptional1(exp.car, cframe, env, globals).flatmap(
				                                                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals)
				                                                      );}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegment1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByValSegmentLoop1(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same greedy loop as the rule-3 version, but the rest must be exactly type and
		/// name. Example: (byval T n) consumes byval and binds Type=T and ArgName=n, while (T n d)
		/// fails because three elements remain. Several frames from one item resume through label
		/// 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegmentLoop1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable curr_result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matches;
			matches = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, matches));
			prev_result = cframe;
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((object) (curr_result = MatchByValItem1(exp.car, prev_result, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (curr_result.isSingletonStream())
					{
						prev_result = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr_result.getHead();
						
						
					}else
					{
						return curr_result.flatmap(
						                           new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals)
						                           );}
				}
				else
				{
					
					// A rejected item ends the segment, and the list from that item on must hold
					// exactly two elements.
					return MatchTypeAndName1(exp, cframe, env, globals);
				}
				matches.setEnd(exp);
				continue;
			}
			
			return MatchTypeAndName1(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValItem1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByVal1(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly two elements and binds them in order to Type and ArgName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAndName1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, exp.car));
				exp = exp.cdr;
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByVal1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return MatchByValEnd1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValEnd1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchOptionalEnd1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 1. It calls SetToActivex on the Expr object with ActivexCheck, then SetType
		/// with Type, and forces each call so that its effect happens before Expr is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetExprTypeInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetToActivex, env.lookupVariable(Symbols.Expr)).apply(env.lookupVariable(Symbols.ActivexCheck).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable(Symbols.Expr)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.Expr);
		}
		/// <summary>
		/// Matcher for rule 0. It needs exactly five elements, binds Expr to the third and skips
		/// the others. For (a b e c d) the frame holds Expr=e, while four or six elements give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe;
			dframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked before any cdr step, so the steps below stay inside the list.
			if (exp.Length() == 5)
			{
				// Two cdr steps move exp from the first element to the third.
				exp = exp.cdr; exp = exp.cdr;
				dframe = dframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr, exp.car));
				exp = exp.cdr; exp = exp.cdr; exp = exp.cdr;
				return dframe;
			}else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0. It returns the matched third element unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnExpr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Expr);
		}
		/// <summary>
		/// Chooses which of the four rules apply runs, from 0 to 3. The constructor sets it, and
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0;


		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. label picks the step, state holds
		/// the values saved when the continuation was created, and arg is the current frame or
		/// result. Labels 16, 10 and 5 run rule bodies, label 13 filters by the feature check, and
		/// every other label resumes a matcher with arg as the frame. The order in which state is
		/// unpacked must match the arguments given at each construction site, such as (tail, env,
		/// globals) or (tail, iseg, env, globals).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 16 : 
					// The head of arg is taken as the matched frame and adjoined to this closure's
					// env. The result goes through the shared static addjoinresult before
					// BuildDefaultValueAccessor receives it. state[0] is globals, the only value
					// apply saved for this label.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = BuildDefaultValueAccessor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 15 : 
					result = MatchDefaultValueMarker3(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 14 : 
					result = MatchFalseAndExpression(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 13 : 
					// arg is one answer from CheckDefaultOptionalFeature. Any non-FALSE answer
					// yields the saved match frame held in state[0].
					if (!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
						
					}
					else
					{
						
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 12 : 
					result = MatchByValSegment3(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 11 : 
					// Resumes the rule-3 segment loop for one of several frames, with state[0] as
					// the list after the consumed item and state[1] as the segment start.
					result = MatchByValSegmentLoop3(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 10 : 
					// Same adjoin step as label 16, but the body run is ReturnDefaultValue for
					// rule 2.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnDefaultValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 9 : 
					result = MatchDefaultValueMarker2(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 8 : 
					result = MatchFalseFlag(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7 : 
					result = MatchByValSegment2(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6 : 
					result = MatchByValSegmentLoop2(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 5 : 
					// Same adjoin step as label 16, but the body run is SetExprTypeInfo for rule
					// 1.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = SetExprTypeInfo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 4 : 
					result = MatchDefaultValueExpr(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3 : 
					result = MatchNativeAndActivex(
					                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2 : 
					// state[0] is the element that passed the marker test in
					// MatchDefaultValueBinding, and arg is the frame that test returned.
					result = BindExpr(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1 : 
					result = MatchByValSegment1(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0 : 
					result = MatchByValSegmentLoop1(
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
					                 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
					                 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],
					                 (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// cid selects the rule. env becomes the closure's environment through the base
		/// constructor, and apply and call adjoin match frames to it.
		/// </summary>
		public OptionalParameterRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{closureid = cid;}

		/// <summary>
		/// Runs the rule chosen by closureid on args. When the match succeeds and exp is not
		/// CallXOperator, only the first frame is used and the body result is returned directly.
		/// When exp is CallXOperator, the body runs for every frame through a continuation label,
		/// giving a stream. Rule 0 uses the first frame in both cases. On no match, CallXOperator
		/// gets the empty stream, a SymbolAtom exp is returned as is, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = null;
			switch (closureid)
			{
				
				case 3 : 
					body = MatchOptionalWithoutDefault((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (!((object) body == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// exp is compared by reference with Symbols.CallXOperator to choose
						// between one result and a stream of results.
						if (!((object) exp == (object) Symbols.CallXOperator))
						{
							// body.getHead() is taken as the match frame, and other frames the
							// matcher may have produced are not used on this path.
							result = BuildDefaultValueAccessor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead()), globals);
							
							break;
						}
						else
						{
							// Label 16 adjoins each frame and builds the accessor for it, so
							// several matches give several results.
							result = (body).flatmap(
							                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, globals)
							                        );
							break;
						}
					}
					else
					{
						
					}
					break;
				
				case 2 : 
					body = MatchOptionalWithDefault((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (!((object) body == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!((object) exp == (object) Symbols.CallXOperator))
						{
							// Only the first frame's DefaultValue is returned on this path.
							result = ReturnDefaultValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead()), globals);
							
							break;
						}
						else
						{
							// Label 10 returns the DefaultValue of each matching frame.
							result = (body).flatmap(
							                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals)
							                        );
							break;
						}
					}
					else
					{
						
					}
					break;
				
				case 1 : 
					body = MatchOptionalWithExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (!((object) body == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!((object) exp == (object) Symbols.CallXOperator))
						{
							// The first frame's Expr is annotated and returned.
							result = SetExprTypeInfo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead()), globals);
							
							break;
						}
						else
						{
							// Label 5 annotates and returns Expr for each matching frame.
							result = (body).flatmap(
							                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals)
							                        );
							break;
						}
					}
					else
					{
						
					}
					break;
				
				case 0 : 
					body = MatchExprArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (!((object) body == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Rule 0 has no CallXOperator branch, so the first frame is used whatever
						// exp is.
						result = ReturnExpr(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead()), globals);
						
						break;
					}
					else
					{

					}
					break;
			}
			// After the switch, body is the empty stream only when the chosen matcher failed.
			if ((object) body == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) Symbols.CallXOperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is returned unchanged, so the caller gets that symbol back in
					// place of a rule result.
					return exp;
				}else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Makes a new closure with the same closureid over another environment, passing globals as
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new OptionalParameterRules(closureid, env, null);
		}
	}
}
