/*
 * Implements four pattern-matching rules, selected by closureid, that answer ActiveX and
 * control-extender questions about names and types. apply matches the argument list against the
 * chosen rule's pattern and builds a Frame of bindings. On success it adjoins that frame to the
 * closure's environment and evaluates the rule body, which looks up helper functions and the
 * symbol table and returns their answer or Globals.FALSE. When exp is CallXOperatorSymbol, each
 * matching frame is instead passed through flatmap to call, which reuses the same body methods
 * under other labels. call also acts as the continuation for two-step matches, adding later
 * bindings onto frames built by earlier steps.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// Instances differ only in closureid and the captured environment; getcopy rebuilds one for a
	/// new environment and keeps the rule number.
	/// </summary>
	[SerializableAttribute]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: the argument list's tail must be empty, and its element is matched as an
		/// IdAmpSymbol form; a longer list yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchExtenderArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil||exp.cdr == Compound.nil))
			{
				return MatchIdAmpArgument(exp.car, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches exp as an IdAmp form, then flatmaps each resulting frame through call label 3,
		/// so a match binds both Name (the inner element) and Id (the full IdAmp expression).
		/// </summary>
		public Flowable MatchIdAmpArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchIdAmp(exp, cframe,  env, globals);
			
			
			return result.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));;
		}
		
		public Flowable BindId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				
				// Id is bound to the whole expression rather than the inner name, and
				// EvaluateExtenderCheck passes that Id to GetType.
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol,(Flowable) exp));
				
				return cframe;
				
				
			}
		}
		
		public Flowable MatchIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp is not an IdAmpSymbol form; on success the result is cast to
			// Compound and its cdr, the part after the functor, is matched further.
			if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdAmpSymbol)))
			{
				return MatchIdAmpName(((Compound) exp).cdr, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchIdAmpName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Name to the first element when the list's tail is empty, e.g. an IdAmp form
			// holding foo gives Name = foo; two or more elements fail.
			if ((exp == Compound.nil||exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol,(Flowable) exp.car));
				
				return cframe;
				
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable EvaluateExtenderCheck(Environment env, Globals globals)
		{
			// Type must be defined before MatchTypeAmp reads it: GetType, taken from the symbol
			// table, is applied to Id, and ReduceTypeDots is applied to that result.
			env.defineVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals)).forceAllSolutions();
			
			return MatchTypeAmp(env, globals);
		}
		
		public Flowable MatchTypeAmp(Environment env, Globals globals)
		{
			// Only the first solution of Type is examined; if it is not a one-element TypeAmp
			// form, the rule answers FALSE without checking the control extender.
			Sexp da = env.lookupVariable(WellKnownSymbols.TypeSymbol).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = MatchTypeAmpPattern(da, cframe,  env, globals)) != KStream.theEmptyStream)
			{
				{
					// Adjoining the frame makes TypeName visible to later lookups, though the next
					// step reads Type itself.
					env = env.adjoin((Frame)flowable.getHead());
					
					return CheckExtendsControlExtender(env, globals);
					
					
				}
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
				;
			}
		}
		
		public Flowable CheckExtendsControlExtender(Environment env, Globals globals)
		{
			// CompTypeName holds the complete name the symbol table gives for Type; it is defined
			// first because the test below reads it twice.
			env.defineVariable(WellKnownSymbols.CompTypeNameSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil),null, globals)).forceAllSolutions();
			
			// The answer is TypeExtendsVbControlExtender applied to CompTypeName only when
			// IsActiveXException, applied to CompleteTypeName of CompTypeName, has FALSE as its
			// first solution; any other first answer makes the rule return FALSE.
			return env.lookupVariable(WellKnownSymbols.IsActiveXExceptionSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteTypeNameSymbol).apply(env.lookupVariable(WellKnownSymbols.CompTypeNameSymbol).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE
        				? env.lookupVariable(WellKnownSymbols.TypeExtendsVbControlExtenderSymbol).apply(env.lookupVariable(WellKnownSymbols.CompTypeNameSymbol).crossCons(Compound.nil),null, globals)
        				: Globals.FALSE;
		}
		
		/// <summary>
		/// Same functor test as MatchIdAmp, but for TypeAmpSymbol forms.
		/// </summary>
		public Flowable MatchTypeAmpPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)))
			{
				return MatchTypeAmpName(((Compound) exp).cdr, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTypeAmpName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds TypeName to the single element of the TypeAmp form; extra elements give the
			// empty stream, and MatchTypeAmp then returns FALSE.
			if ((exp == Compound.nil||exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeNameSymbol,(Flowable) exp.car));
				
				return cframe;
				
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchComponentItemArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Rule 2 needs exactly two arguments: for a list (c i), ComponentName = c and Item =
			// i; any other length is no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ComponentNameSymbol,(Flowable) exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol,(Flowable) exp.car));
				
				exp = exp.cdr;
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateItemType(Environment env, Globals globals)
		{
			// ItemName is defined as nil up front, so ResolveItemType can overwrite it with
			// setVariable.
			env.defineVariable(WellKnownSymbols.ItemNameSymbol, Compound.nil).forceAllSolutions();
			
			// ResolveItemType runs only when IsActiveXException, applied to ComponentName and
			// Item, has FALSE as its first solution; otherwise the rule returns FALSE.
			return env.lookupVariable(WellKnownSymbols.IsActiveXExceptionSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(Compound.nil)),null, globals).getHead()==Globals.FALSE
        				? ResolveItemType(env, globals)
        				: Globals.FALSE;
		}
		
		public Flowable ResolveItemType(Environment env, Globals globals)
		{
			// ItemName is computed before Type because the GetDotType2 branch passes it through
			// TypeAmp.
			env.setVariable(WellKnownSymbols.ItemNameSymbol, GetItemName(env, globals)).forceAllSolutions();
			
			// If Null applied to Item gives FALSE first, Type comes from GetDotType2 with three
			// arguments: TypeAmp of ItemName, IdAmp of ComponentName and FALSE; otherwise Type
			// comes from GetType on IdAmp of ComponentName alone.
			env.defineVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE
        				? MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemNameSymbol).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Compound.nil),null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))),null, globals)
        				: MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals)).forceAllSolutions();
			
			// The rule's answer is IsToActiveX applied to the resolved Type.
			return env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil),null, globals);
		}
		
		public Flowable GetItemName(Environment env, Globals globals)
		{
			// Item's first solution is classified in order: a one-element IdAmp form yields that
			// element (bound as TemItem), a Me form with no elements yields the current module
			// name, and anything else yields ItemNameKey.
			Sexp exp = env.lookupVariable(WellKnownSymbols.ItemSymbol).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = MatchItemIdAmp(exp, cframe,  env, globals)) != KStream.theEmptyStream)
			{
				{
					env = env.adjoin((Frame)flowable.getHead());
					
					return env.lookupVariable(WellKnownSymbols.TemItemSymbol);
					;
				}
			}
			else
			{
				if ((flowable = MatchMe(exp, cframe,  env, globals)) != KStream.theEmptyStream)
				{
					{
						env = env.adjoin((Frame)flowable.getHead());
						
						return env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol);
						;
					}
				}
				else
				{
					flowable = PairFrame.nil;
					return VbUpgradeNameAtoms.ItemNameKey;
					;
				}
			}
		}
		
		public Flowable MatchMe(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.MeSymbol)))
			{
				return MatchMeArgs(((Compound) exp).cdr, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchMeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Me takes no arguments; any element after the functor makes the match fail.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchItemIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdAmpSymbol)))
			{
				return MatchItemIdAmpName(((Compound) exp).cdr, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchItemIdAmpName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as MatchIdAmpName, but binds TemItem so GetItemName can read
			// it back.
			if ((exp == Compound.nil||exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.TemItemSymbol,(Flowable) exp.car));
				
				return cframe;
				
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1 pattern never fails: S is bound to a segment over the whole argument list, even
		/// an empty one.
		/// </summary>
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp, exp, cframe,  env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.SSymbol,(Flowable) new SegmentAtom(exp, Compound.nil)));;
		}
		
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			// Rule 1's body: since its match always succeeds, the answer is FALSE for any
			// arguments.
			return Globals.FALSE;
		}
		
		public Flowable MatchCallAmpArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				// Rule 0: the first argument must be a CallAmp form, and each frame it yields is
				// extended through call label 0, which binds X from the remaining arguments; for a
				// CallAmp form holding foo, a, b followed by x1, this gives Id = foo, Rest =
				// segment over a b, X = x1.
				return MatchCallAmp(exp.car, cframe,  env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindX(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list is accepted when its tail is empty; a third top-level argument
			// makes the rule fail.
			if ((exp == Compound.nil||exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol,(Flowable) exp.car));
				
				return cframe;
				
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.CallAmpSymbol)))
			{
				return MatchCallAmpBody(((Compound) exp).cdr, cframe,  env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallAmpBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The CallAmp form needs at least one element, bound to Id; whatever follows, possibly
			// nothing, becomes the Rest segment.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol,(Flowable) exp.car));
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe,  env, globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol,(Flowable) new SegmentAtom(exp, Compound.nil)));;
		}
		
		public Flowable CheckBelongsToActiveXSkeleton(Environment env, Globals globals)
		{
			// Rule 0's body asks BelongActiveXSkeleton about the called Id and the argument X.
			return env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Selects which rule apply runs and is kept by getcopy; apply handles ids 0 to 3.
		/// </summary>
		public int closureid = 0;
		
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case runs its matcher and, on success, either evaluates the body once against the
		/// first frame or, under CallXOperatorSymbol, maps every frame through call with the body's
		/// label (4, 2 or 1); rule 2 has no such branch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable f = null;
			switch (closureid)
			{
				case 3:
				{
					f = MatchExtenderArgs(args,  env, globals);
					if (f != KStream.theEmptyStream)
					{
						if (exp!=WellKnownSymbols.CallXOperatorSymbol)
						{
							result = EvaluateExtenderCheck(env.adjoin((Frame)f.getHead()), globals);
						}
						else
						{
							result = f.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					}
					break;
				}
				case 2:
				{
					f = MatchComponentItemArgs(args,  env, globals);
					if (f != KStream.theEmptyStream)
					{
						result = EvaluateItemType(env.adjoin((Frame)f.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					f = MatchAnyArgs(args,  env, globals);
					if (f != KStream.theEmptyStream)
					{
						if (exp!=WellKnownSymbols.CallXOperatorSymbol)
						{
							result = ReturnFalse(env.adjoin((Frame)f.getHead()), globals);
						}
						else
						{
							result = f.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				}
				case 0:
				{
					f = MatchCallAmpArgs(args,  env, globals);
					if (f != KStream.theEmptyStream)
					{
						if (exp!=WellKnownSymbols.CallXOperatorSymbol)
						{
							result = CheckBelongsToActiveXSkeleton(env.adjoin((Frame)f.getHead()), globals);
						}
						else
						{
							result = f.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				}
			}
			// No match: under CallXOperatorSymbol the caller gets the empty stream; otherwise a
			// symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (f == KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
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
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Labels 4, 2 and 1 evaluate rule bodies on the closure's environment adjoined with
			// the frame at the head of arg; labels 3 and 0 are matcher continuations whose state
			// holds the expression, environment and globals given when the GenericInternalFunction
			// was built.
			switch (label)
			{
				case 4:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					 return EvaluateExtenderCheck(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				case 3:
				{
					// Here arg is cast straight to Frame rather than taking its head, because it
					// is a frame yielded by MatchIdAmp's flatmap.
					return BindId((Sexp)state[0], (Frame)arg,  (Environment)state[1], (Globals)state[2]);
				}
				case 2:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					 return ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					 return CheckBelongsToActiveXSkeleton(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				case 0:
				{
					return BindX((Compound)state[0], (Frame)arg,  (Environment)state[1], (Globals)state[2]);
				}
			}
			return null;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but binds to the given environment.
			return new RuleClosure(closureid, env, null);
		}
	}
}
