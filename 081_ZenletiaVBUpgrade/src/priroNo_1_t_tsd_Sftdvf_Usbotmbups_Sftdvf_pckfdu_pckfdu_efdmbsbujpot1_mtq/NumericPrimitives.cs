/*
 * Matches a list made of a literal, then an arrow form over types ending in a bare void form, then
 * an arguments item, then zero or more module declarations, one statement and zero or more
 * modifiers, with nothing after them. Each Match method checks one part, adds bindings to a frame
 * and hands the rest of the list to the next part; a frame serves as a one-result stream and the
 * empty stream means no match. When a sub-match yields several frames, the remaining work is saved
 * with a state number, and call resumes it for each frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	[Serializable()]
	public class NumericPrimitives : TypeConstructor
	{
		
		/// <summary>
		/// Binds functor to a new instance; the constructor also binds RuleModuleDeclaration, so
		/// both names reach the same object.
		/// </summary>
		public static Flowable  Define(SymbolAtom functor, Environment  env, Globals  globals)
		{
			return env.defineVariable(functor, new NumericPrimitives(env, globals));
		}
		
		public override void  execbody(Environment  env, Globals  globals)
		{
			// Guarded by IsInitialized, so the ResTo method is defined only on the first run
			// against a given environment.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, new PatternClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Example: (L (-&gt; T1 (void)) A D S M), with each element passing its test, binds Ident
		/// to L, TypesList to the segment T1, ArgsQuestion to A, Declarations to D, Body to S and
		/// Modifiers to M. Nil input, or a first element that fails RuleLiteral, gives no match.
		/// </summary>
		public override Flowable  match(Compound  exp, Environment  env, Globals  globals)
		{
			Frame resultFrame;
			
			resultFrame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(ParserSymbols.RuleLiteral, exp.car, env, globals))
				{
					resultFrame = resultFrame.addBinding(new Binding(ParserSymbols.Ident, exp.car));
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
			if (exp != Compound.nil)
			{
				// The arrow match may yield several frames, so the remaining items are matched for
				// each frame through state 5 of call, which runs MatchArguments.
				return MatchArrow(exp.car, resultFrame, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one arguments item is required here; an empty remainder or a failing item gives
		/// no match.
		/// </summary>
		public Flowable  MatchArguments(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(ParserSymbols.RuleArguments, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.ArgsQuestion, exp.car));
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
			return MatchDeclarations(exp, exp, cframe, env, globals);
		}
		
		public Flowable  MatchDeclarations(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable tempStream;
			
			// restFrame threads the per-element matching, while cframe carries the Declarations
			// binding; the same segment object is bound and then widened by setEnd as elements are
			// consumed.
			Frame restFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Declarations, segment));
			while (exp != Compound.nil)
			{
				// The match is greedy with no backtracking: every element that passes the
				// declaration test joins the segment, and the first one that fails is handed to
				// the body match.
				if ((tempStream = MatchDeclaration(exp.car, restFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tempStream.isSingletonStream())
					{
						restFrame = (Frame)tempStream.getHead();
					}
					else
					{
						// When a match yields several frames, matching resumes through state 4
						// with the remaining list and the original start iseg, so the resumed call
						// rebinds Declarations from iseg up to the current position.
						return tempStream.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				}
				else
				{
					// The body is matched against cframe, which holds the Declarations binding,
					// not against restFrame.
					return MatchBody(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchBody(exp, cframe, env, globals);
		}
		
		public Flowable  MatchDeclaration(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if (!AMHelper.isType(ParserSymbols.RuleModuleDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// A passing element adds no bindings; the incoming frame is returned as a
				// one-result stream.
				return cframe;
			}
		}
		
		/// <summary>
		/// Exactly one statement is required after the declarations; a missing or failing element
		/// gives no match.
		/// </summary>
		public Flowable  MatchBody(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(ParserSymbols.RuleStatement, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Body, exp.car));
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
			return MatchModifiers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Follows the same greedy pattern as MatchDeclarations, resuming through state 3 and
		/// finishing with MatchEnd.
		/// </summary>
		public Flowable  MatchModifiers(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			Flowable tempStream;
			
			Frame restFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, segment));
			while (exp != Compound.nil)
			{
				if ((tempStream = MatchModifier(exp.car, restFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tempStream.isSingletonStream())
					{
						restFrame = (Frame)tempStream.getHead();
					}
					else
					{
						return tempStream.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchEnd(exp, cframe, env, globals);
		}
		
		public Flowable  MatchModifier(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if (!AMHelper.isType(ParserSymbols.RuleModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// This succeeds only when the whole list has been consumed, so any element left after the
		/// modifiers rejects the match.
		/// </summary>
		public Flowable  MatchEnd(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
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
		/// A non-null result from the functor check is treated as a compound whose cdr is the
		/// arrow's argument list.
		/// </summary>
		public Flowable  MatchArrow(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ArrowSymbol)) != null)
			{
				return MatchArrowArguments((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable  MatchArrowArguments(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			return MatchTypesList(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// restFrame holds the TypesList binding and is what a void tail returns. restCFrame
		/// threads the frames from the type tests without that binding; a resumed call through
		/// state 2 or 0 adds the binding again from iseg. Example: for (T1 T2 (void)), T1 and T2
		/// pass as types, the segment grows to T1 T2, and then the void tail matches.
		/// </summary>
		public Flowable  MatchTypesList(Compound  exp, Compound  iseg, Environment  env, Frame  cframe, Globals  globals)
		{
			Flowable tempStream;
			
			Frame restFrame = cframe;
			Flowable restCFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			restFrame = restFrame.addBinding(new Binding(ParserSymbols.TypesList, segment));
			while (exp != Compound.nil)
			{
				// When exactly one element remains and it is a bare void form, that frame is
				// returned, interleaved with a deferred alternative (state 1) that tests the same
				// element as a type and continues the list from there.
				if ((tempStream = MatchVoidTail(exp, restFrame, env, globals)) != KStream.theEmptyStream)
				{
					return tempStream.interleave(new GenericPromise(this, 1, exp, iseg, cframe, env, globals));
				}
				if ((restCFrame = MatchType(exp.car, (Frame)restCFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (restCFrame.isSingletonStream())
					{
						restCFrame = (Frame)restCFrame.getHead();
					}
					else
					{
						// When the type test yields several frames, matching resumes for each
						// frame through state 2 with the remaining list.
						return restCFrame.flatmap(new GenericInternalFunction(this, 2, exp, iseg, globals));
					}
				}
				else
				{
					// An element that is neither the void tail nor a type rejects the whole list.
					return KStream.theEmptyStream;
				}
				segment.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchVoidTail returns the empty stream, so a
			// list that ends without a void tail, including an empty one, gives no match.
			return MatchVoidTail(exp, restFrame, env, globals);
		}
		
		public Flowable  MatchType(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if (!AMHelper.isType(ParserSymbols.RuleType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Example: for ((void)) it checks (void); for (T (void)) or for nil it returns the empty
		/// stream without looking further.
		/// </summary>
		public Flowable  MatchVoidTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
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
		
		public Flowable  MatchVoid(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VoidSymbol)) != null)
			{
				return MatchVoidEnd((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The void form must have nothing after its functor.
		/// </summary>
		public Flowable  MatchVoidEnd(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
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
		/// Resumes a saved step. state is the tag given when the step was saved, args holds that
		/// step's extra constructor arguments in order, and arg is the frame produced by the
		/// earlier step. An unknown state returns null.
		/// </summary>
		public override Flowable  call(int state, object[] args, Sexp arg)
		{
			Flowable resultStream = null;
			switch (state)
			{
				
				case 5: 
					resultStream = MatchArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) args)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[2]);
					break;
				
				case 4: 
					resultStream = MatchDeclarations((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) args)[2], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[3]);
					break;
				
				case 3: 
					resultStream = MatchModifiers((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) args)[2], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[3]);
					break;
				
				case 2: 
					// States 2 and 0 save no environment, so the instance's env field is used.
					resultStream = MatchTypesList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[2]);
					break;
				
				case 1: 
					// State 1 is the deferred alternative from MatchTypesList: it tests the saved
					// first element as a type against the saved frame, then continues the list
					// after that element through state 0.
					resultStream = MatchType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object[]) args)[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) args)[3], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[4]).flatmap(new GenericInternalFunction(this, 0, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[4]));
					break;
				
				case 0: 
					resultStream = MatchTypesList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) args)[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) args)[2]);
					break;
				
			}
			return resultStream;
		}
		
		/// <summary>
		/// Sets type to RuleModuleDeclaration and binds this instance in e under that symbol, so a
		/// lookup of that symbol in e reaches this matcher.
		/// </summary>
		public NumericPrimitives(Environment  e, Globals  g):base(ParserSymbols.ClassConstructor)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RuleModuleDeclaration;
			e.defineVariable(ParserSymbols.RuleModuleDeclaration, this);
		}
	}
}
