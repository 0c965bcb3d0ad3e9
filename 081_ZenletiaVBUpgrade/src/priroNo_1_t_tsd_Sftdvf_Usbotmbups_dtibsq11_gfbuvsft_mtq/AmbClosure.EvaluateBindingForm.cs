/*
 * Matches a binding form headed by VarKeyword that carries a name and an InitValue-wrapped
 * expression. The name is bound to VarName and the expression to Expr in a fresh frame, and that
 * frame is kept only if the function bound to IsValidInitValue accepts Expr in an environment
 * extended by the frame. A parallel path binds ScopedName and filters with IsString. ExecuteQuery
 * defines Result and ScopedNameSegment and then calls ProcessRuleBody, which pattern-matches the
 * head of Stat and either builds a rewritten sequence from the matched pieces or rebuilds the
 * plain one. EvaluateGuardChain, CheckProvable, ProveSubgoal and ProveConjunction give
 * Globals.TRUE or FALSE answers or solution streams, and KStream.theEmptyStream marks failure
 * throughout.
 */
#pragma warning disable 109

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for the VarKeyword form: wfeFunctorCheckExpression yields null unless exp is
		/// headed by VarKeyword, and then only the argument list (cdr) is passed on; any other
		/// shape gives the empty stream, which callers read as no match rather than as an error.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
			{
				return EvaluateBindingArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments: the first is bound to VarName, and the rest must be a
		/// one-element list whose single item goes to EvaluateSecondForm. For example (x (InitValue
		/// e)) binds VarName to x and continues with (InitValue e); () fails at the first check,
		/// and (x) or (x a b) fail at the second.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _boolean_;
			_boolean_ = (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!_boolean_)
			{
				// The frame returned by addBinding replaces cframe, so the VarName binding travels
				// with the frame handed to EvaluateSecondForm and on to BindCandidate.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when nothing follows the name or more than one item follows it; either case
			// rejects the whole form.
			_boolean_ = (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!_boolean_)
			{
				return EvaluateSecondForm( exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same functor check as EvaluateBindingForm, but for InitValue; the frame already holding
		/// VarName is passed through unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
			{
				return EvaluateSecondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument inside InitValue; that expression is bound to Expr by
		/// BindCandidate, and the resulting frame is then filtered by ResolveMatchResult against
		/// the caller's env.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ResolveMatchResult(BindCandidate( exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Filters a candidate frame: the frame is adjoined to env so the query can see VarName and
		/// Expr, and the query's answer decides the return value. An empty answer gives the empty
		/// stream. A single answer that is Globals.FALSE also gives the empty stream, while any
		/// other single answer returns the original frame. An answer with several elements is
		/// flatmapped through a handler that receives matchresult.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool _boolean_;
			// An empty input means an earlier step already failed, so the query is not run at all.
			_boolean_ = matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!_boolean_)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = null;
			// The cast relies on matchresult being the frame that BindCandidate returned as a
			// Flowable.
			result = ApplyQueryToEnvironment( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			_boolean_ = result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!_boolean_)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// isSingletonStream separates the one-answer case, decided right here, from
				// streams with several answers, which go through flatmap below.
				_boolean_ = !result.isSingletonStream();
				if (!_boolean_)
				{
					// Compared by reference to the Globals.FALSE object: for example, a singleton
					// FALSE rejects the frame, while a singleton TRUE or any other value keeps it.
					_boolean_ = result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!_boolean_)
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
					// Each answer of the query stream is passed to a GenericInternalFunction built
					// on this closure with the integer 38 and matchresult in its argument array;
					// the flattened outputs become the result.
					result = result.flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 38, new Object[]{matchresult}));
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Looks up the function bound to IsValidInitValue and applies it to a one-element argument
		/// list holding Expr's value, consed onto Compound.nil; the second apply argument is null.
		/// Expr must be visible in env, which ResolveMatchResult arranges by adjoining the frame
		/// first.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQueryToEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsValidInitValue).apply( env.lookupVariable(ParserSymbols.Expr).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds Expr to the given expression and returns the extended frame. The caller treats it
		/// both as a stream result and, after a cast, as a Frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCandidate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Same decision structure as ResolveMatchResult, but it runs ApplyAlternateQuery, and the
		/// handler for answers with several elements is built with the integer 37. The query reads
		/// ScopedName, which BindAlternateInput binds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternateMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool _boolean_;
			_boolean_ = matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!_boolean_)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = null;
			// The adjoined frame supplies the ScopedName binding that ApplyAlternateQuery looks
			// up.
			result = ApplyAlternateQuery( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			_boolean_ = result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!_boolean_)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				_boolean_ = !result.isSingletonStream();
				if (!_boolean_)
				{
					// Reference comparison with Globals.FALSE, as in ResolveMatchResult: a
					// singleton FALSE drops the frame, and any other singleton keeps it.
					_boolean_ = result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!_boolean_)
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
					result = result.flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 37, new Object[]{matchresult}));
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Applies the function bound to IsString to a one-element list holding ScopedName's value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlternateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsString).apply( env.lookupVariable(ParserSymbols.ScopedName).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Counterpart of BindCandidate for ScopedName; it returns the extended frame as the match
		/// result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Result is defined as the empty list. ScopedNameSegment becomes Segment applied to no
		/// arguments when the head of IsScoped is Globals.FALSE, and Segment applied to
		/// (ScopedName) otherwise. forceAllSolutions is called on each value that defineVariable
		/// returns.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ParserSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ParserSymbols.ScopedNameSegment, ( env.lookupVariable(ParserSymbols.IsScoped).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ParserSymbols.Segment).apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):env.lookupVariable(ParserSymbols.Segment).apply( env.lookupVariable(ParserSymbols.ScopedName).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)) )).forceAllSolutions();
			// ProcessRuleBody reads ScopedNameSegment, so both definitions above have to happen
			// before this call.
			return ProcessRuleBody(env, globals);
		}
		
		/// <summary>
		/// Matches the head of Stat's value through MatchSchArgs and SchMatcherInternalFunction,
		/// both given an EnvironmentMatchFunc over env, starting from an empty PairFrame. If any
		/// match exists, the matched pieces are assembled into a rewritten sequence; otherwise the
		/// sequence is rebuilt from S1, Declaration, S2, Stat and S3.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp;
			// Only the first element of Stat's value is matched.
			exp = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResults;
			matchResults = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchResults = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
				new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatchFunc(env), null), exp, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatchFunc(env), null), exp, env)))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the frame from getHead extends env; any later solutions in matchResults are
				// ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResults.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable output, nlconfig, dNodeindents, matchSch, listOfChars, ascii, valueToEndLine, firstDNode;
				// Each local holds the value of the symbol it is looked up with: output is
				// DiscardVariables, nlconfig is ScopedNameSegment, dNodeindents is SeqKeyword,
				// matchSch is S1, listOfChars is EqualsKeyword and ascii is IdKeyword.
				output = env.lookupVariable(ParserSymbols.DiscardVariables);
				nlconfig = env.lookupVariable(ParserSymbols.ScopedNameSegment);
				dNodeindents = env.lookupVariable(ParserSymbols.SeqKeyword);
				matchSch = env.lookupVariable(ParserSymbols.S1);
				listOfChars = env.lookupVariable(ParserSymbols.EqualsKeyword);
				ascii = env.lookupVariable(ParserSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extractDNode;
				// extractDNode is the one-element list (UnderscoreSeparator); it is built on first
				// use and cached in UsingDefaultsTable.UsingsCompoundSlot3, so later calls reuse
				// the same Compound instead of allocating a new one.
				if (UsingDefaultsTable.UsingsCompoundSlot3 != null)
				{
					extractDNode = UsingDefaultsTable.UsingsCompoundSlot3;
				}
				else
				{
					extractDNode = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UsingDefaultsTable.UsingsCompoundSlot3 = extractDNode;
				}
				// valueToEndLine holds DiscardAssigns and firstDNode holds Replace.
				valueToEndLine = env.lookupVariable(ParserSymbols.DiscardAssigns);	
				firstDNode = env.lookupVariable(ParserSymbols.Replace);
				
				// Builds DiscardVariables(ScopedNameSegment ++ [SeqKeyword(S1 ++
				// [EqualsKeyword(IdKeyword(UnderscoreSeparator), Expr)] ++ DiscardAssigns(VarName,
				// S2) ++ [Replace(EqualsKeyword(IdKeyword(VarName), Expr3),
				// VariableKeyword(VarKeyword(VarName, InitValue(Expr3)), VarType), Stat)] ++
				// S3)]). Here ++ is crossAppend splicing a list in, and each bracketed item is
				// added with crossCons.
				return output.apply( nlconfig.crossAppend(dNodeindents.apply( matchSch.crossAppend(listOfChars.apply(ascii.apply(extractDNode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( valueToEndLine.apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.S2).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend( firstDNode.apply( listOfChars.apply( ascii.apply( env.lookupVariable(ParserSymbols.VarName).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(ParserSymbols.Expr3).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(ParserSymbols.VariableKeyword).apply( env.lookupVariable(ParserSymbols.VarKeyword).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.InitValue).apply( env.lookupVariable(ParserSymbols.Expr3).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(ParserSymbols.VarType).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(ParserSymbols.Stat).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(ParserSymbols.S3).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
			{
				matchResults = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResults.getHead());
				// No match: env is extended with an empty frame, and the result is SeqKeyword(S1
				// ++ [Declaration] ++ S2 ++ [Stat] ++ S3). S1, S2 and S3 are spliced in, while
				// Declaration and Stat go in as single items.
				return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Declaration).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}
		
		/// <summary>
		/// Takes a one-element list, evaluates its item through EvaluateSubgoal from an empty
		/// PairFrame, and flatmaps each solution into a GenericInternalFunction built with the
		/// integer 35 and with env and globals as captured arguments. An empty list, or one with
		/// two or more items, gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateSubgoal( exp.car, cframe, env, globals).flatmap(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 35, new Object[]{env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns Globals.TRUE only when CheckProvable succeeds and VarUsedInCode, applied to
		/// VarName and each of S2, S5, S3 and St2, answers with a head of Globals.FALSE. St1 is
		/// tested the same way, but only when m268632 has a non-FALSE head. Each test is nested in
		/// the previous one, so the first non-FALSE answer ends the chain with FALSE: for example,
		/// a non-FALSE answer for S5 makes rest FALSE, and S3, St1 and St2 are never queried.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if ((CheckProvable(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable functor;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
				// A non-FALSE answer makes predicate FALSE, so this step inverts the VarUsedInCode
				// result; functor only holds Globals.FALSE briefly.
				if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.S2).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{functor = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					predicate = functor;
				}
				else
				{
					predicate = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				
				if (predicate.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest;
					if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.S5).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{functor = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						rest = functor;
					}
					else
					{
						rest = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					
					if (rest.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg;
						// The outer else sets arg to TRUE, so when m268632 answers FALSE the St1
						// test is skipped rather than failing the chain.
						if (m268632(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.St1).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{functor = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
								arg = functor;
							}
							else
							{
								arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
							}
						else
						{
							arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						}
						
						if (arg.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable first;
							if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.S3).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{functor = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
								first = functor;
							}
							else
							{
								first = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
							}
							
							// Last test: its inverted answer becomes the result directly, while a
							// FALSE first skips it and yields FALSE.
							if (first.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply( env.lookupVariable(ParserSymbols.VarName).crossCons( env.lookupVariable(ParserSymbols.St2).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								{functor = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
									result = functor;
								}
								else
								{
									result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
								}
							
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							}
							
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
						
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
			return result;
		}
		
		/// <summary>
		/// Passes its arguments unchanged to m268630 and returns that stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubgoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m268630(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Builds a goal by applying CaretKeyword to (Sch, Nop()) and taking the head of the
		/// result, then tries ProveSubgoal on it from an empty PairFrame. Any non-empty stream of
		/// solutions gives Globals.TRUE and an empty one gives Globals.FALSE; the bindings in those
		/// solutions are not kept.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument;
			argument = env.lookupVariable(ParserSymbols.CaretKeyword).apply( env.lookupVariable(ParserSymbols.Sch).crossCons( env.lookupVariable(ParserSymbols.Nop).apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult;
			matchResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchResult = ProveSubgoal(argument, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// When wfeCheckExpression returns non-null, its result is cast to Compound and proved as a
		/// goal list by ProveConjunction; a null result gives the empty stream, meaning no proof.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSubgoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProveConjunction((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty goal list gives the empty stream, so it counts as unprovable. Otherwise the
		/// first goal goes to z1268645 with the current frame, and flatmap passes each of its
		/// solutions to a GenericInternalFunction built with the integer 33 that captures the
		/// remaining goals exp.cdr, env and globals.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return z1268645( exp.car, cframe, env, globals).flatmap(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 33, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes its arguments unchanged to z1268655 and returns its stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1268655(exp, cframe, env, globals);
		}
		
	}
	
}
