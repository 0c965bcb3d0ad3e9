/*
 * Matches clause forms and rewrites them into calls. Each matcher walks a Compound list or a
 * functor form and adds Bindings to a Frame. On success it returns that Frame as a Flowable, and
 * on failure it returns KStream.theEmptyStream. Matchers chain by passing the car or cdr of their
 * input to the next matcher. Several hand the rest of their work to GenericPromise or
 * GenericInternalFunction objects, which hold this closure as their DelayedCallInterface along
 * with a numeric code and the saved arguments. DispatchSpecialForm reads the Expression variable,
 * tries a fixed sequence of patterns, adjoins the first frame that matches and builds its result
 * by applying variables looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using Cons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
namespace Zenletia.VBUpgrade.Closures18
{
	public partial class ClauseClosure:ClosureAtom
	{
		/// <summary>
		/// Only a StringAtom is accepted, and it is turned into a character list with toCharList so
		/// that matching runs over its characters. Any other Sexp yields the empty stream.
		/// </summary>
		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (exp is StringAtom)
			{
				return this.EvaluateCompound(((StringAtom) exp).toCharList(), cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals){
			// Starts the segment search with the segment start and the current position both at
			// the head of the list, so the first segment is empty.
			return this.EvaluateSegments(exp, exp, cframe, env, globals); 
		}
		
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// cframe1 keeps the frame as received, before FormName is added. The promise saves
			// this frame, not the one that carries the segment.
			Frame cframe1 = cframe;
			Flowable ret = null;
			// The segment spans from iseg to the current position exp. setEnd below widens it as
			// exp advances, and the Binding holds this same object, so the bound FormName sees
			// each widening.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MappingSymbols.FormName, (Flowable)seg));
			// Tries each tail of the list in turn. Only a tail of exactly nine elements can pass
			// MatchNineElementForm. Example: with a 12-element list, the tails of length 12, 11
			// and 10 fail; after three advances the 9-element tail is tested, and FormName then
			// covers the first three elements.
			while (!System.Object.ReferenceEquals(Compound.nil, exp))
			{
				// On the first success the matching frame is returned interleaved with a promise
				// for code 27. The promise saves the current tail, the segment start, the
				// unextended frame, env and globals.
				if (!System.Object.ReferenceEquals(ret = MatchNineElementForm(exp, cframe, env, globals), KStream.theEmptyStream))
				{
					int code = 27;
					object[] temps = {
						exp,
						iseg,
						cframe1,
						env,
						globals
					};
					return ret.interleave((Forzable) new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, code, temps));
				}
				exp = ((Compound) exp.cdr);
				seg.setEnd((Compound) exp);
			}
			// Here exp is nil, so this last attempt fails the length check and returns the empty
			// stream.
			return MatchNineElementForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests only and adds no bindings. The list must have exactly nine elements, and each
		/// element is compared with equalp against an AtomTable constant in order; the first
		/// mismatch returns the empty stream. On success cframe is returned unchanged.
		/// </summary>
		public Flowable MatchNineElementForm(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp.Length() == 9)
			{
				if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormHead))
				{
					return KStream.theEmptyStream; 
				}
				else
				{
					exp = ((Compound) exp.cdr);
					if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormSecond))
					{
						return KStream.theEmptyStream; 
					}
					else
					{
						exp = ((Compound) exp.cdr);
						if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormThird))
						{
							return KStream.theEmptyStream; 
						}
						else
						{
							exp = ((Compound) exp.cdr);
							if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormFourth))
							{
								return KStream.theEmptyStream; 
							}
							else
							{
								exp = ((Compound) exp.cdr);
								if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormFifth))
								{
									return KStream.theEmptyStream; 
								}
								else
								{
									exp = ((Compound) exp.cdr);
									if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormSixth))
									{
										return KStream.theEmptyStream; 
									}
									else
									{
										exp = ((Compound) exp.cdr);
										// The seventh element is tested against FormThird, the
										// same constant used for the third element.
										if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormThird))
										{
											return KStream.theEmptyStream; 
										}
										else
										{
											exp = ((Compound) exp.cdr);
											if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormEighth))
											{
												return KStream.theEmptyStream; 
											}
											else
											{
												exp = ((Compound) exp.cdr);
												if (!((Sexp)((Cons) exp).car).equalp((Sexp) AtomTable.FormNinth))
												{
													return KStream.theEmptyStream; 
												}
												else
												{
													exp = ((Compound) exp.cdr);
													return cframe; 
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means exp was accepted as an AmpDot
		/// form, and its cdr (the arguments) is matched next. A null result yields the empty
		/// stream.
		/// </summary>
		public Flowable ApplyUnaryForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
			{
				return BindUnaryOperand(((Compound) exp).cdr, cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to SymbolX, and the second must
		/// itself be an AmpId form, which adds FieldName. Example: arguments (a b) bind SymbolX to
		/// a and then test b, while (a) or (a b c) return the empty stream.
		/// </summary>
		public Flowable BindUnaryOperand(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) ((Cons) exp).car));
				exp = ((Compound) exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream; 
			}
			// After the first argument is consumed, the rest must hold exactly one element: a nil
			// rest or a rest with a non-nil cdr fails.
			if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(((Compound) exp.cdr), Compound.nil))
			{
				return KStream.theEmptyStream; 
			}
			else
			{
				return ApplyBindingForm(((Compound) exp).car, cframe, env, globals); 
			}
		}
		
		public Flowable ApplyBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
			{
				return BindSingleOperand(((Compound) exp).cdr, cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to FieldName. A nil list, or one with more
		/// than one element, fails.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(((Compound) exp.cdr), Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Flowable) ((Cons) exp).car));
				return cframe; 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Ignores any caller's frame and starts from PairFrame.nil. The first two arguments become
		/// NewFieldName and OriginalFieldName, and the third must be an Epair form. A list with
		/// fewer than three elements yields the empty stream.
		/// </summary>
		public Flowable EvaluateWithBindings(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, (Flowable) ((Cons) exp).car));
				exp = ((Compound) exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream; 
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.OriginalFieldName, (Flowable) ((Cons) exp).car));
				exp = ((Compound) exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream; 
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				// Each frame that ApplyRestForm produces is handed, through flatmap, to the code
				// 25 function along with the elements after the third, env and globals.
				Flowable primary = ApplyRestForm(((Cons) exp).car, cframe, env, globals);
				int code = 25;
				object[] temps = {
					((Compound) exp.cdr),
					env,
					globals
				};
				return primary.flatmap((InternalFunction) new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, code, temps));
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Type. A nil list or a longer one fails.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(((Compound) exp.cdr), Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Type, (Flowable) ((Cons) exp).car));
				return cframe; 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		public Flowable ApplyRestForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return BindHeadAndRest(((Compound) exp).cdr, cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Needs at least one argument, which is bound to CondFunc. Everything after it becomes the
		/// Params segment, which is empty when CondFunc is the only argument.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.CondFunc, (Flowable) ((Cons) exp).car));
				exp = ((Compound) exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream; 
			}
			return this.BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment runs from exp to Compound.nil, so Params covers the whole remaining list.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable CreateClosure(Environment env, Globals globals){
			return new ClauseClosure(3, env, globals);
		}
		
		public Flowable EvaluateConditional(Environment env, Globals globals){
			return DispatchSpecialForm(env, globals);
		}
		
		/// <summary>
		/// Builds a fresh frame with Expression bound to the single argument. This is the variable
		/// DispatchSpecialForm reads. An empty list or a longer one fails.
		/// </summary>
		public Flowable BindCondition(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(((Compound) exp.cdr), Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) ((Cons) exp).car));
				return cframe; 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Patterns are tried in a fixed order and the first non-empty result wins, so reordering
		/// the branches changes which rewrite applies. Only the head frame of the winning stream is
		/// used. It is adjoined to env so that the lookups in that branch see its bindings.
		/// </summary>
		public Flowable DispatchSpecialForm(Environment env, Globals globals){
			// The pattern is the head of Expression's value.
			Sexp CompileStreamPattern = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable CompileStreamPatternVar = null;
			Frame cframe = ((Frame) PairFrame.nil);
			if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.ParseSegmentSexp(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				// Builds AssignKeyword over two items. The first is DotKeyword over ArrowRes
				// applied to SymbolA and IdKeyword applied to the chosen field. The second is
				// ForceType applied to Type's elements followed by Value. The chosen field is
				// decided by calling CondFunc with the Params elements spread as its arguments: if
				// the head of the result is the Globals.FALSE object itself, NewFieldName is used;
				// any other head selects OriginalFieldName.
				return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(((Globals.FALSE == ((Flowable) env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)).getHead()) ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.Type).crossAppend(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.MatchSecondForm(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				return this.EvaluateSecondForm(env, globals); 
			}
			else if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.MatchThirdForm(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				// Returns IdKeyword applied to the field chosen by the CondFunc test on Params.
				return env.lookupVariable(MappingSymbols.IdKeyword).apply(((Globals.FALSE == ((Flowable) env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)).getHead()) ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName)).crossCons((Flowable) Compound.nil), (Flowable) null, globals); 
			}
			else if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.MatchFourthForm(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				// Same result as the previous branch, reached through MatchFourthForm.
				return env.lookupVariable(MappingSymbols.IdKeyword).apply(((Globals.FALSE == ((Flowable) env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)).getHead()) ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName)).crossCons((Flowable) Compound.nil), (Flowable) null, globals); 
			}
			else if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.MatchFifthForm(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				return this.EvaluateFifthForm(env, globals); 
			}
			else if (!System.Object.ReferenceEquals(CompileStreamPatternVar = this.ApplyFlatmapForm(CompileStreamPattern, cframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				// Builds ValinarrayKeyword over IdKeyword applied to the chosen field.
				// ForceArgTypes is applied to Ref and Args, and its result is appended so that its
				// elements become the remaining arguments.
				return env.lookupVariable(MappingSymbols.ValinarrayKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(((Globals.FALSE == ((Flowable) env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)).getHead()) ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(env.lookupVariable(MappingSymbols.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals); 
			}
			else
			{
				// The fallback adds no bindings. It applies ArrowRes to Expression and to the
				// result of calling WithoutMapArrow with an empty argument list.
				CompileStreamPatternVar = PairFrame.nil;
				env = env.adjoin((Frame) CompileStreamPatternVar.getHead());
				return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals); 
			}
		}
		
		/// <summary>
		/// Accepts an AmpCall form and passes its argument list on. Any other expression yields the
		/// empty stream.
		/// </summary>
		public Flowable ApplyFlatmapForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
			{
				return this.FlatmapOverArguments(((Compound) exp).cdr, cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Needs at least one argument. The first is matched by ApplyArgumentForm, and each
		/// resulting frame goes through flatmap to the code 24 function together with the remaining
		/// arguments. An empty list yields the empty stream.
		/// </summary>
		public Flowable FlatmapOverArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				Flowable primary = this.ApplyArgumentForm(((Cons) exp).car, cframe, env, globals);
				int code = 24;
				object[] temps = {
					((Compound) exp.cdr),
					env,
					globals
				};
				return primary.flatmap((InternalFunction) new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, code, temps));
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Follows the same pattern as FlatmapOverArguments, matching the first element with
		/// ApplyElementForm and deferring the rest to code 23.
		/// </summary>
		public Flowable EvaluateArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!System.Object.ReferenceEquals(exp, Compound.nil))
			{
				Flowable primary = this.ApplyElementForm(((Cons) exp).car, cframe, env, globals);
				int code = 23;
				object[] temps = {
					((Compound) exp.cdr),
					env,
					globals
				};
				return primary.flatmap((InternalFunction) new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, code, temps));
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}
		
		/// <summary>
		/// Starts BindListSegments with the segment start and the current position both at the head
		/// of the list.
		/// </summary>
		public Flowable EvaluateBodyForms(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.BindListSegments(exp, exp, cframe, env, globals);
		}
	}
	
	
}
