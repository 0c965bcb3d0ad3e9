/*
 * Pattern-matching steps for FindAllAtom over s-expressions. Each step takes an expression, a
 * current frame, an environment and globals, and returns a Flowable of results, where a Frame
 * stands for one success and KStream.theEmptyStream for failure. The Match* methods check an
 * expression's functor with WfeHelper.wfeFunctorCheckExpression and hand its argument list to an
 * Apply* step. That step matches the first element and uses flatmap to pass the rest, with env and
 * globals, to a numbered GenericInternalFunction continuation. Bind* methods extend the frame with
 * one binding. The Continue* methods run a test in the environment built from that frame and keep
 * the frame unless the test yields FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	#region Quepasa
	
		public partial class FindAllAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			/// <summary>
			/// Binds the whole of exp as a segment by passing exp for both list arguments of
			/// BindSegment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindSegment(exp, exp, cframe, env, globals);
			}  
			
			/// <summary>
			/// Adds a binding of m231874 to a SegmentAtom built from exp and nil, and returns the
			/// extended frame itself as a one-result stream; there is no failure branch.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231874, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}  
			
			/// <summary>
			/// Succeeds only when exp has the functor m231902; wfeFunctorCheckExpression returns
			/// null otherwise, and then no frame is produced. On success the argument list (cdr)
			/// goes to ApplyOperands with the unchanged frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// exp is reassigned to the checked result, so the cast to Compound below applies
				// to what wfeFunctorCheckExpression returned.
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
				{
					return ApplyOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Matches the argument list one element at a time. The first element is bound under
			/// z1232097 and filtered by ContinueWithResult, and each surviving frame is flatmapped
			/// into continuation 20, which receives the remaining elements, env and globals. An
			/// empty argument list yields the empty stream, so a functor with no operands never
			/// matches here. For (x y), x is tested now and (y) is carried into the continuation.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return 
						ContinueWithResult(
							BindOperandValue(									
								exp.car, 
								cframe, 
								env, 
								globals), 
							env, 
							globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new System.Object[]
									{
										exp.cdr,
										env,
										globals
									}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Succeeds only for a list of exactly one element: the condition is false for nil and
			/// for any list whose cdr is not nil. For (a) it binds z1231865 to a and returns that
			/// frame; for () or (a b) it returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Filters a candidate frame by running ExecuteOperator in env adjoined with that
			/// frame. matchresult must be either the empty stream or a Frame, since it is cast to
			/// Frame; any other Flowable would raise an InvalidCastException.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// An already failed match passes through as failure without running the test.
				if(!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = 
						ExecuteOperator(
							env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), 
							globals);
					// An empty test result means the test produced nothing, so the candidate is
					// dropped.
					if(!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// A single result acts as a boolean: Globals.FALSE drops the frame, and
						// any other value keeps the original matchresult rather than the test's
						// value.
						if(result.isSingletonStream())
						{
							if(!(result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								result = matchresult;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							// A test that yields several results is expanded through continuation
							// 19, which is given the candidate frame alongside each result.
							result = 
								result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new System.Object[]
										{
											matchresult
										}));
						}
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return result;
			}
			
			/// <summary>
			/// Looks up the function bound to m232098 and applies it to a list that starts with the
			/// constant z1232099 and holds one computed value. That value starts from the operand
			/// bound under z1232097, which is wrapped in a one-element list and run through the
			/// executor for m232102. The result is wrapped again and run through the executor for
			/// m232100, and both executors come from MUtils.the_sexecuting with the value of
			/// z1232101. The operand must already be bound in env, which ContinueWithResult ensures
			/// by adjoining the candidate frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return 
					env.lookupVariable(Keywords.m232098).apply(
						CachedConstants.z1232099.crossCons(
							Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232100, env.lookupVariable(Keywords.z1232101)).apply(
								Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232102, env.lookupVariable(Keywords.z1232101)).apply(
									env.lookupVariable(Keywords.z1232097).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
									null, 
									globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
								null, 
								globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
						null, 
						globals);
			}
			
			/// <summary>
			/// Records the operand under z1232097 so that ExecuteOperator can read it back from the
			/// environment; always returns the extended frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232097, exp));
				return cframe;
			}
			
			/// <summary>
			/// Same functor check as MatchOperands (m231902), but routes the arguments to
			/// ApplyRightOperands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
				{
					return ApplyRightOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Works like ApplyOperands but filters through ContinueRightResult and hands the rest
			/// of the list to continuation 18; an empty list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRightOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return 
						ContinueRightResult(
							BindRightOperandValue(									
								exp.car, 
								cframe, 
								env, 
								globals), 
							env, 
							globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new System.Object[]
									{
										exp.cdr,
										env,
										globals
									}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same exactly-one-element rule as BindSingleOperand, binding z1231865 to the sole
			/// element; nil or two or more elements yield the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same filtering rules as ContinueWithResult, using ExecuteRightOperator for the test
			/// and continuation 17 for multi-result tests; matchresult must again be the empty
			/// stream or a Frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueRightResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				if(!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = 
						ExecuteRightOperator(
							env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), 
							globals);
					if(!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(result.isSingletonStream())
						{
							if(!(result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								result = matchresult;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							result = 
								result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new System.Object[]
										{
											matchresult
										}));
						}
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return result;
			}
			
			/// <summary>
			/// Builds and applies the same call as ExecuteOperator, reading the operand under
			/// z1232097, so it depends on BindRightOperandValue having bound it in the adjoined
			/// frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRightOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return 
					env.lookupVariable(Keywords.m232098).apply(
						CachedConstants.z1232099.crossCons(
							Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232100, env.lookupVariable(Keywords.z1232101)).apply(
								Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232102, env.lookupVariable(Keywords.z1232101)).apply(
									env.lookupVariable(Keywords.z1232097).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
									null, 
									globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
								null, 
								globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
						null, 
						globals);
			}
			
			/// <summary>
			/// Binds the operand under z1232097, the same key BindOperandValue uses, and returns
			/// the extended frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232097, exp));
				return cframe;
			}
			
			/// <summary>
			/// Checks for functor m231902 and passes its arguments to ApplyHeadOperands; any other
			/// expression yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
				{
					return ApplyHeadOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Matches only the first argument here, through EvaluateOperand, and flatmaps every
			/// resulting frame into continuation 16 with the remaining arguments. No filtering test
			/// runs at this stage, and an empty list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return 
						EvaluateOperand(
							exp.car, 
							cframe, 
							env, 
							globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new System.Object[]
									{
										exp.cdr,
										env,
										globals
									}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts exactly one argument and matches it with MatchTailArguments; nil or two or
			/// more arguments fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false
					)
				{
					return 
						MatchTailArguments(
							exp.car, 
							cframe, 
							env, 
							globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Requires functor m231926 and hands its argument list to RequireNilTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null)
				{
					return RequireNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Passes only when the list has exactly one element and that element is equalp to the
			/// constant m232154. Nothing is bound, so the frame comes back unchanged. A list
			/// holding only that constant succeeds, while an empty list, a two-element list or a
			/// different single element yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
					exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
					exp.car.equalp(CachedConstants.m232154) == false) == false)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Collects every frame that InterleaveOperands finds for exp and flatmaps each into
			/// continuation 15, which is also given exp itself, env and globals.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
				matches = 
					InterleaveOperands(
						exp, 
						cframe, 
						env, 
						globals);
				return 
					matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]
							{
								exp,
								env,
								globals
							}));
			}
			
			/// <summary>
			/// Binds z1232149 to exp and returns the extended frame; there is no failure branch.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232149, exp));
				return cframe;
			}
			
			/// <summary>
			/// Merges two alternatives with interleave: MatchFifthFunctor runs at once, and a
			/// GenericPromise with index 14 carries exp, the entry frame, env and globals for the
			/// second.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The promise is given the frame as it was on entry, so the second alternative
				// starts from the same bindings as MatchFifthFunctor.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
				matches = 
					MatchFifthFunctor(
						exp, 
						cframe, 
						env, 
						globals);
				return 
					matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new System.Object[]
							{
								exp,
								savedFrame,
								env,
								globals
							}));
			}
			
			/// <summary>
			/// Delegates to MatchRestFunctor with the same arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardPrimaryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchRestFunctor(exp, cframe, env, globals);
			}  
			
			/// <summary>
			/// Delegates to MatchFirstFunctor with the same arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSecondaryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchFirstFunctor(exp, cframe, env, globals);
			}  
			
			/// <summary>
			/// Delegates to MatchThirdFunctor with the same arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardTertiaryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchThirdFunctor(exp, cframe, env, globals);
			}  
			
			/// <summary>
			/// Requires functor z1232129 and passes its arguments to ApplyRestOperands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1232129)) != null)
				{
					return ApplyRestOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts exactly one argument, which must itself pass MatchFirstFunctorRule; an empty
			/// list or a longer one fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  == false)
				{
					return 
						MatchFirstFunctorRule(
							exp.car, 
							cframe, 
							env, 
							globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Requires functor m232070 and passes its arguments to ApplyFirstRuleOperands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctorRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m232070)) != null)
				{
					return ApplyFirstRuleOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Matches the first argument with MatchLeadingOperand and flatmaps each resulting
			/// frame into continuation 11 with the remaining arguments, env and globals; an empty
			/// list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRuleOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return 
						MatchLeadingOperand(
							exp.car, 
							cframe, 
							env, 
							globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new System.Object[]
									{
										exp.cdr,
										env,
										globals
									}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same segment binding as BindWholeSegment, passing exp for both list arguments of
			/// BindRestSegmentFrame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindRestSegmentFrame(exp, exp, cframe, env, globals);
			}  
			
			/// <summary>
			/// Binds m231874 to a SegmentAtom of exp and nil, the same key and shape BindSegment
			/// uses, and returns the extended frame; there is no failure branch.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231874, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}  
			
			/// <summary>
			/// Requires functor m231902 and hands its argument list to EvaluateAndMatch; any other
			/// expression yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
				{
					return EvaluateAndMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}          
			
		}
	#endregion
}
