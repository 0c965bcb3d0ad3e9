/*
 * Renders three kinds of parsed expression forms as strings by pattern matching them and joining
 * AstToString output through the environment's StringAppend function. The closure id set at
 * construction selects the form in apply: id 0 takes a ValInArrayTag or ValInArrayMarker form with
 * an expression and one or more indexes, id 2 a FuncallMarker form with a reference and
 * parameters, and id 4 a DotWithTag or DotWithMarker form with one operand. Ids 1 and 3 are
 * per-element closures handed to MapSegment for the index and parameter lists. Each matcher
 * returns either a Frame of bindings or the empty stream, and apply adjoins a frame to the
 * closure's environment and runs the matching builder, or under CallXOperator flatmaps every frame
 * through call. Id 3 reads and clears a First flag that id 2 defines in the shared environment.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	[Serializable]
	public class AccessExpressionPrinter : ClosureAtom
	{
		/// <summary>
		/// Entry for id 4: args must hold exactly one element, matched from an empty frame; a nil
		/// list or more than one element gives the empty stream.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression yields null for a rejected expression; otherwise its result is
			// cast to Compound and matched element by element.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateSequence((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
			
		}
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{		
				// The head is matched first, and each frame it yields goes with the tail through
				// call label 5, so BindFirstArgument runs once per head match.
				return InterleaveWithPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream; 
		}
		
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail must be exactly one element, bound as Expression; for example (DotWithTag
			// x) binds Expression to x, while (DotWithTag x y) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return cframe;
				
			}
			else
				return KStream.theEmptyStream; 
		}
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The incoming frame is kept so the second alternative starts from the same bindings
			// as the first.
			Frame cframeback = cframe;
			Flowable slot2 = null;
			slot2 = MatchFirstKeyword(exp, cframe, env, globals);
			
			
			// The DotWithTag match is interleaved with a promise for label 4, which runs
			// MatchKeyword against DotWithMarker, so frames from either keyword can reach the
			// result.
			return slot2.interleave(new GenericPromise(this, 4, new object[] { exp, cframeback, env, globals }));
			
		}
		
		/// <summary>
		/// Succeeds when the expression, or the expression inside a typed expression, equals
		/// DotWithMarker; the frame comes back unchanged because a keyword binds nothing.
		/// </summary>
		public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp((Sexp)SymbolCatalog.DotWithMarker) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.DotWithMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.equalp((Sexp)SymbolCatalog.DotWithTag) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.DotWithTag)))
			{
				return cframe;
				
			}
			else
				return KStream.theEmptyStream; 
		}
		
		/// <summary>
		/// Result for id 4: the table string z1199765 followed by the text of Expression.
		/// </summary>
		public Flowable BuildJoinedStream(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)VisualBasicNameTable.z1199765).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for id 2: the single argument must be a form whose functor is FuncallMarker.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return UnwrapFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable UnwrapFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.FuncallMarker)) != null)
			{
				return BindRestSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element after the functor becomes Ref and the rest become Params; for example
		/// (FuncallMarker f a b) binds Ref to f and Params to the segment (a b), while a form with
		/// nothing after the functor yields the empty stream.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream; 
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The rest, even when empty, is wrapped in a SegmentAtom so MapSegment can walk it.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		/// <summary>
		/// First is set to TRUE in the adjoined environment before printing, so the id 3 closure
		/// built below with this environment can tell its first call from later ones. Output is
		/// Ref's text, z1199785, each mapped parameter, then z1199807 appended after the mapped
		/// list.
		/// </summary>
		public Flowable DefineFlagAndRun(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.First, (Flowable)Globals.TRUE)).forceAllSolutions();
			
			
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Compound.nil), null, globals).crossCons(((Sexp)VisualBasicNameTable.z1199785).crossCons(env.lookupVariable(SymbolCatalog.MapSegment).apply(new AccessExpressionPrinter(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals).crossAppend(((Sexp)VisualBasicNameTable.z1199807).crossCons(Compound.nil)))), null, globals);
			
			
			
		}
		/// <summary>
		/// Entry for id 3: its single argument is bound as PSymbol.
		/// </summary>
		public Flowable BindNamedArgument(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckFlagAndBranch(Environment env, Globals globals)
		{
			// The double test sends any First value other than FALSE to ClearFlag, so the first
			// call gets z1198675 and sets First to FALSE, and later calls get m199820; with
			// parameters x and y visited in that order, x is prefixed by z1198675 and y by
			// m199820.
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(((env.lookupVariable(SymbolCatalog.First).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? ClearFlag(env, globals) : VisualBasicNameTable.m199820).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.PSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			
		}
		public Flowable ClearFlag(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.First, (Flowable)Globals.FALSE).forceAllSolutions();
			return VisualBasicNameTable.z1198675;
		}
		/// <summary>
		/// Entry for id 0: one argument, checked and then matched element by element.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateChecked(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return FlatMapTail((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable FlatMapTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{		
				// The head is matched against ValInArrayTag and ValInArrayMarker, and each
				// resulting frame goes with the tail to call label 1.
				return InterleaveHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream; 
		}
		/// <summary>
		/// At least two tail elements are needed: the first binds Expression, the second Index1 and
		/// any remainder RestIndexes. For example, tail (a i j k) binds a, i and the segment (j k),
		/// while tail (a) yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				exp = exp.cdr;
			}
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Index1, (Flowable)exp.car));
				exp = exp.cdr;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestIndexes, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		public Flowable InterleaveHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeback = cframe;
			Flowable slot2 = null;
			slot2 = MatchElseKeyword(exp, cframe, env, globals);
			
			// Label 0 runs MatchDefineKeyword against ValInArrayMarker as the second alternative
			// to the ValInArrayTag match.
			return slot2.interleave(new GenericPromise(this, 0, new object[] { exp, cframeback, env, globals }));
			
		}
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp((Sexp)SymbolCatalog.ValInArrayMarker) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.ValInArrayMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.equalp((Sexp)SymbolCatalog.ValInArrayTag) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.ValInArrayTag)))
			{
				return cframe;
				
			}
			else
				return KStream.theEmptyStream; 
		}		
		
		
		/// <summary>
		/// The bracket strings depend on GenerateCSharp: when it is not FALSE, m199814 and m199816
		/// are used, otherwise z1199785 and z1199807, the same pair DefineFlagAndRun uses.
		/// </summary>
		public Flowable DefineSymbols(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.OpenParen, env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE ? (Flowable)VisualBasicNameTable.m199814 : VisualBasicNameTable.z1199785)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CloseParen, env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE ? (Flowable)VisualBasicNameTable.m199816 : VisualBasicNameTable.z1199807)).forceAllSolutions();
			
			// Output is Expression's text, OpenParen, Index1's text, each RestIndexes element
			// rendered by an id 1 closure, and then CloseParen appended after that mapped list.
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.OpenParen).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Index1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.MapSegment).apply(new AccessExpressionPrinter(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.RestIndexes).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.CloseParen).crossCons(Compound.nil))))), null, globals);
			
		}
		
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each further index gets the table string m199820 before its text, the same prefix
		/// CheckFlagAndBranch gives every parameter after the first.
		/// </summary>
		public Flowable BuildSingleStream(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)VisualBasicNameTable.m199820).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			
		}
		
		/// <summary>
		/// Resumes a matching chain from a stream step, with state holding the values captured when
		/// the GenericInternalFunction or GenericPromise was built. Labels 0 and 4 are the second
		/// keyword matches, 1 and 5 bind the tail of a matched form, and 2, 3 and 6 adjoin a
		/// finished frame to the closure's environment and run the builder for ids 0, 2 and 4.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			
			switch (label)
			{
				case 6:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is passed on.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildJoinedStream(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 5:
					result = BindFirstArgument((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 4:
					result = MatchKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = DefineFlagAndRun(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = DefineSymbols(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 1:
					result = BindTwoArguments((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 0:
					result = MatchDefineKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				// Any other label leaves result null.
				default:
					break;				
			}
			return result;
			
		}
		
		
		/// <summary>
		/// Chooses which form apply matches and prints; set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base.
		/// </summary>
		public AccessExpressionPrinter(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Without CallXOperator, only the first matching frame is used and its builder runs
		/// directly; with it, the whole frame stream is flatmapped through call labels 2, 3 or 6,
		/// so every match produces output.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable slot3 = null;
			Flowable slot4 = null;
			switch (closureid)
			{
				
				case 3 :
					slot4 = BindNamedArgument(args, env, globals);
					if (slot4 != KStream.theEmptyStream)
					{						
						slot3 =  CheckFlagAndBranch(env.adjoin((Frame)(object)slot4.getHead()), globals);
					}
					break;
				case 1 :
					slot4 = BindOneArgument(args, env, globals);
					if (slot4 != KStream.theEmptyStream)
					{						
						slot3 =  BuildSingleStream(env.adjoin((Frame)(object)slot4.getHead()), globals);
					}
					break;
				case 4 :
					slot4 = EvaluateFirstArgument(args, env, globals);
					
					if (slot4 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{						
							slot3 =  BuildJoinedStream(env.adjoin((Frame)(object)slot4.getHead()), globals);
						}
						else
							slot3 =  slot4.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
					break;
				case 2 :
					slot4 = BindSingleArgument(args, env, globals);
					
					if (slot4 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{						
							slot3 =  DefineFlagAndRun(env.adjoin((Frame)(object)slot4.getHead()), globals);
						}
						else
							slot3 =  slot4.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				case 0 :
					slot4 = EvaluateHead(args, env, globals);
					
					if (slot4 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{						
							slot3 =  DefineSymbols(env.adjoin((Frame)(object)slot4.getHead()), globals);
						}
						else
							slot3 =  slot4.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				default:
					break;
			}
			
			
			// On no match, CallXOperator gives the empty stream, a SymbolAtom exp is itself the
			// result, and any other exp raises OutOfTheLanguageException.
			if (slot4 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{					
					slot3 = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
					{
						slot3 = exp;
					}
					else
						throw new OutOfTheLanguageException(exp); 
			}
			
			return slot3;
		}
		
		/// <summary>
		/// The copy keeps the closure id but binds to the given environment; globals is passed as
		/// null, which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AccessExpressionPrinter(this.closureid, env, null);
		}
	}
}
