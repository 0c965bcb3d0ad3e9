/*
 * Rewrites parsed source trees (s-expressions) through pattern-matching rules. apply picks one of
 * four rules by closureid, matches the call's argument list into a Frame of named bindings, and
 * builds a replacement tree from those bindings, looked up in the closure's environment adjoined
 * with the frame. Every matcher returns either KStream.theEmptyStream for failure or a Flowable of
 * frames. Steps are chained with flatmap through GenericInternalFunction, or continued lazily with
 * interleave through GenericPromise, each carrying an integer label that call dispatches back to
 * the next matcher. Segment matchers bind a mutable SegmentAtom and widen it one element at a
 * time, so every split of a list is tried, starting with the shortest prefix. The nested
 * ClauseMatcher does the same for class forms, with its own label table in its own call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid. The labels passed to
	/// GenericInternalFunction and GenericPromise with this as target must match the case numbers
	/// in call below, so renumbering one side breaks the other.
	/// </summary>
	[Serializable()]
	public class MatcherClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the rule run by apply: 0 matches a WfcObject form, 1 a class form, 2 a new
		/// destructor and 3 an existing destructor list; getcopy carries it to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id is kept, and env goes to the base class,
		/// where apply and call later read it as env.
		/// </summary>
		public MatcherClosure(int cid, Environment env,Globals globals): base(env)
		{
			this.closureid = cid;
		}
		 

		/// <summary>
		/// Expects exactly three arguments: a class name, a variable name and a segment of
		/// declarations, with the first two bound into a fresh frame; an empty or shorter list
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchExistingDestructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame replacementframe = PairFrame.nil;
			var loopCond = exp != Compound.nil;
			if (loopCond)
			{
				replacementframe = replacementframe.addBinding(new Binding(RuleSymbols.ClassName, exp.car));
				exp = exp.cdr;
				loopCond = exp != Compound.nil;
				if (loopCond)
				{
					replacementframe = replacementframe.addBinding(new Binding(RuleSymbols.VarName, exp.car));
					exp = exp.cdr;
					// The third argument must also be the last one, so a list of four arguments
					// fails here.
					loopCond = exp != Compound.nil && exp.cdr == Compound.nil;
					if (loopCond)
					{
						// The segment is searched with both names already bound, since
						// MatchDestructorParts compares each candidate against ClassName.
						return MatchDeclsSegmentAtom(exp.car, replacementframe, env, globals);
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
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		/// <summary>
		/// Only a SegmentAtom is accepted as the declaration list; any other value gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchDeclsSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchDeclsElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchDeclsElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclsBeforeDestructor(exp, exp, cframe, env, globals);
		}
    
		/// <summary>
		/// Splits the declarations around one destructor. DOne is bound to the elements before the
		/// candidate position, and MatchDestructorElement must match the element there as a
		/// destructor. iseg stays at the list start while exp walks it. On the first hit, the
		/// result is interleaved with a promise (label 9) that resumes the scan one element
		/// further, using the frame nenv that has no DOne binding, so later destructors are also
		/// found lazily. Example: for (a D b) with D a destructor, a fails, setEnd makes DOne (a),
		/// D matches and DTwo becomes (b).
		/// </summary>
		public Flowable MatchDeclsBeforeDestructor(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame nenv = cframe;
			Flowable fret = null;
			// The segment runs from iseg up to exp and starts empty. setEnd below widens it as exp
			// advances, and the binding already added to cframe refers to this same object, so it
			// sees each new end.
			var newIseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.DOne, newIseg));
			while (exp != Compound.nil)
			{
				if ((fret = MatchDestructorElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return fret.interleave(new GenericPromise(this, 9, exp,iseg,nenv,env,globals));
				}
				exp = exp.cdr;
				newIseg.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream when no position matched.
			return MatchDestructorElement(exp, cframe, env, globals);
		}
    
		/// <summary>
		/// Matches the element at exp as a destructor and then, through label 8, binds everything
		/// after it as DTwo.
		/// </summary>
		public Flowable MatchDestructorElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchDestructor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchDeclsAfterDestructor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDeclsAfterDestructor(exp, exp, cframe, env, globals);
		}
    
		public Flowable BindDeclsAfterDestructor(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// DTwo takes the whole remaining tail, possibly empty, so this step never fails.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.DTwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
  
		}
    
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a form headed by the keyword;
		/// otherwise the cdr of its result holds the form's arguments.
		/// </summary>
		public Flowable MatchDestructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ClassDestructorKeyword)) != null)
			{
				return MatchDestructorParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		/// <summary>
		/// The accepted destructor shape is (ClassDestructorKeyword ClassName (ArrowKeyword
		/// types... (VoidKeyword)) (ArgsKeyword names...) code), with the arrow, args and code
		/// parts reached through labels 7 and 6.
		/// </summary>
		public Flowable MatchDestructorParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The destructor's first argument must be equalp to the ClassName bound earlier, so a
			// destructor naming another class is skipped.
			if (exp != Compound.nil && cframe.getBinding(RuleSymbols.ClassName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				return MatchArrow(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchDestructorArgsPart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable BindDestructorCode(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly one element must remain after the args form; it is bound as Code, and
			// anything after it fails the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Code, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
    
		public Flowable MatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ArgsKeyword)) != null)
			{
				return MatchArgsNames(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchArgsNames(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgsNames(exp, exp, cframe, env, globals);
		}
    
		public Flowable BindArgsNames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// ArgsNames takes every argument of the args form, including none.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.ArgsNames, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
  
		}
    
		public Flowable MatchArrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ArrowKeyword)) != null)
			{
				return MatchArrowParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchArrowParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgsTypes(exp, exp, cframe, env, globals);
		}
    
		/// <summary>
		/// ArgsTypes is the prefix before a trailing (VoidKeyword). MatchVoidTail also requires
		/// that element to be last, so only the final position can succeed, and the label 5 promise
		/// then resumes past it. Example: for (int str (VoidKeyword)), int and str fail as
		/// positions, and the last succeeds with ArgsTypes (int str).
		/// </summary>
		public Flowable MatchArgsTypes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame nenv = cframe;
			Flowable fret = null;
			var newIseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.ArgsTypes, newIseg));
			while (exp != Compound.nil)
			{
				if ((fret = MatchVoidTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return fret.interleave(new GenericPromise(this, 5, exp,iseg,nenv,env,globals));
				}
				exp = exp.cdr;
				newIseg.setEnd(exp);
			}
			return MatchVoidTail(exp, cframe, env, globals);
		}
    
		public Flowable MatchVoidTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchVoid(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VoidKeyword)) != null)
			{
				return MatchEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		/// <summary>
		/// Accepts only an empty argument list, so (VoidKeyword x) is rejected.
		/// </summary>
		public Flowable MatchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Rebuilds the declaration segment as DOne, the matched destructor and DTwo inside a
		/// Segment form. The destructor keeps ClassName, ArgsTypes, ArgsNames and Code, with Code
		/// placed in a SeqKeyword form. ComObjIsAlreadyReleased is applied to (VarName Code). Only
		/// when its head is Globals.FALSE, compared by reference, is a Segment holding
		/// (GetFreeComObjectsCall (IdKeyword VarName) TRUE) placed after Code; otherwise an empty
		/// Segment goes there.
		/// </summary>
		public Flowable BuildExtendedDestructor(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.DOne).crossAppend(env.lookupVariable(RuleSymbols.ClassDestructorKeyword).apply(env.lookupVariable(RuleSymbols.ClassName).crossCons(env.lookupVariable(RuleSymbols.ArrowKeyword).apply(env.lookupVariable(RuleSymbols.ArgsTypes).crossAppend(env.lookupVariable(RuleSymbols.VoidKeyword).apply(Compound.nil, null,globals).crossCons(Compound.nil)), null,globals).crossCons(env.lookupVariable(RuleSymbols.ArgsKeyword).apply(env.lookupVariable(RuleSymbols.ArgsNames).crossAppend(Compound.nil), null,globals).crossCons(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.Code).crossCons(((object) env.lookupVariable(RuleSymbols.ComObjIsAlreadyReleased).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Compound.nil)), null,globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil), null,globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil), null,globals) : env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null,globals)).crossAppend(Compound.nil)), null,globals).crossCons(Compound.nil)))), null,globals).crossCons(env.lookupVariable(RuleSymbols.DTwo).crossAppend(Compound.nil))), null,globals);
		}
    
		/// <summary>
		/// Requires exactly three arguments, bound in order as ClassName, VarName and Decls; any
		/// other count gives the empty stream. Unlike MatchExistingDestructorArgs, Decls is bound
		/// as it stands, without a SegmentAtom check.
		/// </summary>
		public Flowable MatchNewDestructorArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame replacementframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				
				replacementframe = replacementframe.addBinding(new Binding(RuleSymbols.ClassName, exp.car));
				exp = exp.cdr;
				replacementframe = replacementframe.addBinding(new Binding(RuleSymbols.VarName, exp.car));
				exp = exp.cdr;
				replacementframe = replacementframe.addBinding(new Binding(RuleSymbols.Decls, exp.car));
				exp = exp.cdr;
				return replacementframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
    
		/// <summary>
		/// Places a new destructor after the spliced Decls inside a Segment form:
		/// (ClassDestructorKeyword ClassName (ArrowKeyword (VoidKeyword)) (ArgsKeyword) (SeqKeyword
		/// (GetFreeComObjectsCall (IdKeyword VarName) TRUE))). It has no argument types or names,
		/// and its body holds only that call.
		/// </summary>
		public Flowable BuildNewDestructor(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Decls).crossAppend(env.lookupVariable(RuleSymbols.ClassDestructorKeyword).apply(env.lookupVariable(RuleSymbols.ClassName).crossCons(env.lookupVariable(RuleSymbols.ArrowKeyword).apply(env.lookupVariable(RuleSymbols.VoidKeyword).apply(Compound.nil, null,globals).crossCons(Compound.nil), null,globals).crossCons(env.lookupVariable(RuleSymbols.ArgsKeyword).apply(Compound.nil, null,globals).crossCons(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil), null,globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil), null,globals).crossCons(Compound.nil)))), null,globals).crossCons(Compound.nil)), null,globals);
		}
    
		/// <summary>
		/// The first argument goes through MatchSchArgs and then SchMatcherInternalFunction under
		/// RuleSymbols.Sch, each given a ClauseMatcher over env whose match entry is MatchClass.
		/// Label 3 then binds the single remaining argument as VarName. An empty argument list
		/// fails.
		/// </summary>
		public Flowable MatchClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame replacementframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				return new MatchSchArgs().apply(new SchMatcherFuncList(new ClauseMatcher(env), null), exp.car, replacementframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new ClauseMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// Matches a class form (ClassKeyword name (ExtendsKeyword) decls... mods...) in which the
		/// name is not a module, the extends form is empty and every trailing element is a
		/// modifier. Its call labels 0 to 4 are separate from those of MatcherClosure.
		/// </summary>
		[Serializable()]
		public class ClauseMatcher: SchMatcherFunc
		{
			private Environment env = null;
			public ClauseMatcher(Environment e)
			{
				this.env = e;
			}
			 

			public Flowable MatchClass(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ClassKeyword)) != null)
				{
					return MatchClassParts(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
    
			public Flowable MatchClassParts(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					// ClassName is bound before CheckNotModule runs because EvaluateNotModule
					// reads it from the adjoined environment; label 4 then moves on to the extends
					// part.
					return CheckNotModule(BindClassName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
    
			public Flowable MatchExtendsPart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchExtends(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
    
			public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDecls(exp, exp, cframe, env, globals);
			}
    
			/// <summary>
			/// Decls is the prefix before a run of modifiers. Every split is tried, starting with
			/// the shortest Decls, and an empty remainder always matches, so several frames can
			/// result. Example: for (d1 m1) with m1 a modifier, Decls () fails on d1, Decls (d1)
			/// with Mods (m1) succeeds, and the label 2 promise later adds Decls (d1 m1) with Mods
			/// ().
			/// </summary>
			public Flowable MatchDecls(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame nenv = cframe;
				Flowable fret = null;
				var newIseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Decls, newIseg));
				while (exp != Compound.nil)
				{
					if ((fret = MatchModsPart(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return fret.interleave(new GenericPromise(this, 2, exp,iseg,nenv,env,globals));
					}
					exp = exp.cdr;
					newIseg.setEnd(exp);
				}
				return MatchModsPart(exp, cframe, env, globals);
			}
    
			public Flowable MatchModsPart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchMods(exp, exp, cframe, env, globals);
			}
    
			/// <summary>
			/// Mods runs from the split point to the end of the list. Each element is checked by
			/// MatchModifier against tmpframe, the frame without the Mods binding. The first
			/// non-modifier makes MatchEmpty fail, because exp is not nil there. A singleton result
			/// only replaces tmpframe; a wider stream is continued frame by frame through label 1.
			/// </summary>
			public Flowable MatchMods(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable matchresult = null;Frame tmpframe = cframe;
				var newIseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Mods, newIseg));
				while (exp != Compound.nil)
				{
					if ((matchresult = MatchModifier(exp.car, tmpframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (matchresult.isSingletonStream())
						{
							tmpframe = (Frame) matchresult.getHead();
						}
						else
						{
							return matchresult.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
						}
					}
					else
					{
						return MatchEmpty(exp, cframe, env, globals);
					}
					newIseg.setEnd(exp);
				}
				return MatchEmpty(exp, cframe, env, globals);
			}
    
			public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
		 // Succeeds without adding bindings only when AMHelper.isType reports exp as an RModifier.
		 if ( ! AMHelper.isType(RuleSymbols.RModifier,exp,env,globals))
				 	return KStream.theEmptyStream;
				return cframe;
			}
    
			public Flowable MatchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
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
    
			public Flowable MatchExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ExtendsKeyword)) != null)
				{
					return MatchEmptyExtends(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
    
			/// <summary>
			/// The extends form must carry no arguments, so (ExtendsKeyword Base) fails.
			/// </summary>
			public Flowable MatchEmptyExtends(Compound exp, Frame cframe, Environment env, Globals globals)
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
			/// Evaluates EvaluateNotModule in env adjoined with the frame in matchresult.
			/// matchresult is passed on only when that result is not Globals.FALSE, compared by
			/// reference. A stream of more than one result is filtered element by element through
			/// label 0.
			/// </summary>
			public Flowable CheckNotModule(Flowable matchresult, Environment env, Globals globals)
			{
				if (matchresult != KStream.theEmptyStream)
				{
					Flowable t = null;
					
					t = EvaluateNotModule(env.adjoin((Frame) matchresult), globals);
					if (t != KStream.theEmptyStream)
					{
						if (t.isSingletonStream())
						{
							if (t !=  Globals.FALSE)
							{
								return matchresult;
							}
							else
							{
								return KStream.theEmptyStream;
							}
						}
						else
						{
							return t.flatmap(new GenericInternalFunction(this, 0, matchresult));
						}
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
			}
    
			public Flowable EvaluateNotModule(Environment env, Globals globals)
			{
				// Runs IsModule, taken from the environment's SymbolTable, on (ClassName). Any
				// head other than FALSE means the class is a module, so FALSE is returned to
				// reject it.
				if ((object) MUtils.the_sexecuting(RuleSymbols.IsModule, env.lookupVariable(RuleSymbols.SymbolTable)).apply(env.lookupVariable(RuleSymbols.ClassName).crossCons(Compound.nil), null,globals).getHead() != (object) Globals.FALSE)
				{
					Flowable fret = Globals.FALSE;
					return fret;
				}
				else
					return Globals.TRUE;
			}
    
			public Flowable BindClassName(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ClassName, exp));
				return cframe;
			}
    
			/// <summary>
			/// Dispatches this matcher's continuations: 0 filters on the module check, 1 resumes
			/// MatchMods, 2 resumes MatchDecls one element further, 3 matches the body and 4 the
			/// extends part. state holds the values given after the label, in order, and arg is the
			/// value arriving from the previous stage.
			/// </summary>
			override public Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable res = null;
				switch (label)
				{
					case 0: 
						if ((object) arg != (object) Globals.FALSE)
						{
							res = (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						} 
						break;
					case 1:  
						res = MatchMods((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]); 
						break;
					case 2:  
						// state[0] is the position of the last hit, so its cdr restarts the scan
						// just past it, with the original start and the frame lacking Decls.
						res = MatchDecls(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); 
						break;
					case 3:  
						res = MatchBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
						break;
					case 4:  
						res = MatchExtendsPart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
						break;
				}
				return res;
			}
    
			override public Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchClass(exp, cframe, env, globals);
			}
		}
    
		/// <summary>
		/// The class form must be followed by exactly one more argument, the variable name; none or
		/// two fail.
		/// </summary>
		public Flowable BindClassVarName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.VarName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
    
		public Flowable MatchWfcObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.WfcObjectKeyword)) != null)
			{
				return MatchWfcObjectParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable MatchWfcObjectParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAttributes(exp, exp, cframe, env, globals);
		}
    
		/// <summary>
		/// Attributes is the prefix before the last ten elements, because BindWfcObjectFields
		/// succeeds only when exactly ten remain. For a list of twelve, the scan fails at positions
		/// 0 and 1 and binds the first two as Attributes at position 2. The label 0 promise then
		/// resumes, but no later position has ten elements left.
		/// </summary>
		public Flowable MatchAttributes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame nenv = cframe;
			Flowable fret = null;
			var newIseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Attributes, newIseg));
			while (exp != Compound.nil)
			{
				if ((fret = BindWfcObjectFields(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return fret.interleave(new GenericPromise(this, 0, exp,iseg,nenv,env,globals));
				}
				exp = exp.cdr;
				newIseg.setEnd(exp);
			}
			return BindWfcObjectFields(exp, cframe, env, globals);
		}
    
		/// <summary>
		/// Binds the ten trailing elements by position, from IsActiveX to OldTypeCompleteName; this
		/// order must match the order in which BuildWfcObject rebuilds them.
		/// </summary>
		public Flowable BindWfcObjectFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 10)
			{
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.IsActiveX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.ObjectType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Name, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.DataBindings, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Objects, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.PropertiesSettingsStatements, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Declarations, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Options, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.OldType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.OldTypeCompleteName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
    
		/// <summary>
		/// Rebuilds the WfcObject form with the same Attributes and fields, except that
		/// Declarations is replaced by the result of AddClassDestructor applied to (Name VarName
		/// Declarations).
		/// </summary>
		public Flowable BuildWfcObject(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.WfcObjectKeyword).apply(env.lookupVariable(RuleSymbols.Attributes).crossAppend(env.lookupVariable(RuleSymbols.IsActiveX).crossCons(env.lookupVariable(RuleSymbols.ObjectType).crossCons(env.lookupVariable(RuleSymbols.Name).crossCons(env.lookupVariable(RuleSymbols.DataBindings).crossCons(env.lookupVariable(RuleSymbols.Objects).crossCons(env.lookupVariable(RuleSymbols.PropertiesSettingsStatements).crossCons(env.lookupVariable(RuleSymbols.AddClassDestructor).apply(env.lookupVariable(RuleSymbols.Name).crossCons(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Declarations).crossCons(Compound.nil))), null,globals).crossCons(env.lookupVariable(RuleSymbols.Options).crossCons(env.lookupVariable(RuleSymbols.OldType).crossCons(env.lookupVariable(RuleSymbols.OldTypeCompleteName).crossCons(Compound.nil))))))))))), null,globals);
		}
		/// <summary>
		/// Dispatches continuations with this as target. Labels 0, 5 and 9 resume segment scans
		/// past a hit. Labels 1, 3, 6, 7 and 8 carry a match to its next step, with arg as the
		/// frame. Labels 2, 4 and 10 build the result for one frame on the CallXOperator path, with
		/// state[0] holding globals.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 0: 
					res = MatchAttributes((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); 
					break;
				case 1:  
					res = BindWfcObjectVarName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
					break;
				case 2:  
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult, which each such call overwrites before the
					// builder receives it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildWfcObject(InternalFunction.addjoinresult, (Globals)state[0]); 
					break;
				case 3:  
					res = BindClassVarName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
					break;
				case 4:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildClassWithDestructor(InternalFunction.addjoinresult, (Globals)state[0]); 
					break;
				case 5:  
					res = MatchArgsTypes((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); 
					break;
				case 6:  
					res = BindDestructorCode((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
					break;
				case 7:  
					res = MatchDestructorArgsPart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
					break;
				case 8:  
					res = MatchDeclsAfterDestructor((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
					break;
				case 9:  
					res = MatchDeclsBeforeDestructor((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); 
					break;
				case 10:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildExtendedDestructor(InternalFunction.addjoinresult, (Globals)state[0]); 
					break;
			}
			return res;
		}
    
		/// <summary>
		/// Builds (Caret Sch (ClassKeyword ClassName (ExtendsKeyword) ...)), where the class body
		/// is the spliced result of AddClassDestructor on (ClassName VarName Decls), followed by
		/// the spliced Mods.
		/// </summary>
		public Flowable BuildClassWithDestructor(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.ClassKeyword).apply(env.lookupVariable(RuleSymbols.ClassName).crossCons(env.lookupVariable(RuleSymbols.ExtendsKeyword).apply(Compound.nil, null,globals).crossCons(env.lookupVariable(RuleSymbols.AddClassDestructor).apply(env.lookupVariable(RuleSymbols.ClassName).crossCons(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Decls).crossCons(Compound.nil))), null,globals).crossAppend(env.lookupVariable(RuleSymbols.Mods).crossAppend(Compound.nil)))), null,globals).crossCons(Compound.nil)), null,globals);
		}
    
		/// <summary>
		/// The first argument must be a WfcObject form matched into an empty frame; label 1 then
		/// binds the single remaining argument as VarName.
		/// </summary>
		public Flowable MatchWfcObjectArgs(Compound exp, Environment env, Globals globals)
		{
			Frame replacementframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				
				return MatchWfcObject(exp.car, replacementframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
    
		public Flowable BindWfcObjectVarName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.VarName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
    
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is not CallXOperator, only the first
		/// matching frame is used to build the result; when it is, every frame in the stream is
		/// built through label 2, 4 or 10. Rule 2 always builds from the first frame. With no
		/// match, a CallXOperator call yields the empty stream, a SymbolAtom exp is returned
		/// unchanged, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable branch = null;
			switch (closureid)
			{
				case 0: 
					branch = MatchWfcObjectArgs(args, env, globals);
					if (branch != KStream.theEmptyStream)
					{
						if (exp !=  RuleSymbols.CallXOperator)
						{
							result = BuildWfcObject(env.adjoin((Frame) branch.getHead()), globals);
						}
						else
						{
							result = branch.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					} 
					
					break;
				case 1:  
					branch = MatchClassArgs(args, env, globals);
					if (branch != KStream.theEmptyStream)
					{
						if (exp !=  RuleSymbols.CallXOperator)
						{
							result = BuildClassWithDestructor(env.adjoin((Frame) branch.getHead()), globals);
						}
						else
						{
							result = branch.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					} 
					
					break;
				case 2:  
					branch = MatchNewDestructorArgs(args, env, globals);
					if (branch != KStream.theEmptyStream)
					{
						result = BuildNewDestructor(env.adjoin((Frame) branch.getHead()), globals);
					} 
					break;
				case 3:  
					branch = MatchExistingDestructorArgs(args, env, globals);
					if (branch != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperator)
						{
							result = BuildExtendedDestructor(env.adjoin((Frame) branch.getHead()), globals);
						}
						else
						{
							result = branch.flatmap(new GenericInternalFunction(this, 10, globals));
						}
					} 
					
					break;
			}
			if (branch == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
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
		/// Copies the rule id into a closure bound to the given environment; null is passed for
		/// globals, which the constructor does not keep.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new MatcherClosure(closureid, env,null);
		}
    }
}
