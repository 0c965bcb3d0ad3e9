/*
 * A rule closure whose closureid picks one of four clauses: apply matches the argument list
 * against that clause's pattern, adds the bound names to the closure environment and runs the
 * clause body. The bodies call interpreter procedures looked up in the environment. They add a
 * member to CurrentFormActiveX under two guards, derive type names for components, and check event
 * arguments against a looked-up event entry. The nested pattern helpers return either a binding
 * Frame or KStream.theEmptyStream for no match. The bodies chain defineVariable calls so that
 * later lookups see values set by earlier steps, and when the chosen pattern fails apply falls
 * back on the expression passed in.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	/// <summary>
	/// Serializable rule closure. The environment goes to the ClosureAtom base, and closureid alone
	/// decides which clause apply runs.
	/// </summary>
	[Serializable()]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the clause: 3 adds a member, 2 handles a single operand, 1 a type name and
		/// component pair, and 0 an event name and its arguments. The case numbers run opposite to
		/// the clause numbers in the exit comments.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case tries one pattern. On a match, the head of the match result is used as a Frame
		/// and adjoined to env, so the clause body can look up the pattern variables by name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// alist keeps the match result after the switch, so the fallback below can tell
			// whether the chosen pattern failed.
			Flowable alist = null;
			switch(closureid)
			{
				
				case 3: 
					alist = this.MatchSingleArgument(args, env, globals);
					if (alist != KStream.theEmptyStream)
					{
						//exit point for clause 1
						result = this.AddIfAbsent( env.adjoin((Frame)alist.getHead()), globals);
					}
					
					break;
				
				case 2: 
					alist = this.MatchSingleOperand(args, env, globals);
					if (alist != KStream.theEmptyStream)
					{
						//exit point for clause 2
						result = this.GuardedOperandDefinition( env.adjoin((Frame)alist.getHead()), globals);
					}
					
					break;
				
				case 1: 
					alist = this.MatchTwoArguments(args, env, globals);
					if (alist != KStream.theEmptyStream)
					{
						//exit point for clause 3
						result = this.GuardedTwoArgumentRule( env.adjoin((Frame)alist.getHead()), globals);
					}
					
					break;
				
				case 0: 
					alist = this.MatchTwoSlots(args, env, globals);
					if (alist != KStream.theEmptyStream)
					{
						//exit point for clause 4
						result = this.DefineRelation( env.adjoin((Frame)alist.getHead()), globals);
					}
					
					break;
			}
			// Fallback when the pattern fails: CallXOperator yields the empty stream, any other
			// symbol is returned as it is, and anything else raises OutOfTheLanguageException
			// carrying the expression.
			if (alist == KStream.theEmptyStream )
			{
				if (exp == ParserSymbols.CallXOperator )
				{
					//exit point for clause 5
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom )
				{
					//exit point for clause 6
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
		/// Matches a list of exactly one element and binds it to NewMember; the nil test comes
		/// first so the cdr access is never made on nil. Example: (m) binds NewMember to m, while
		/// () and (m n) give the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(ParserSymbols.NewMember, exp.car));
				
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Appends NewMember to CurrentFormActiveX unless it is a control array or is already
		/// included, and returns TRUE when nothing is added. Each predicate answer is inverted into
		/// ends_with_qu_f and result2, which gives a short-circuit AND of the two negations.
		/// </summary>
		public Flowable AddIfAbsent( Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable getvar = null;
			Flowable lt_qu_notf_qu_eq_i = null;
			Flowable ends_with_qu_f = null;
			getvar = env.lookupVariable(ParserSymbols.IsControlArray);
			lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.NewMember).crossCons(Compound.nil);
			// IsControlArray runs first; a true answer makes ends_with_qu_f FALSE, and the
			// SegmentIncludes check is then skipped.
			if (getvar.apply(lt_qu_notf_qu_eq_i, null, globals).getHead() != Globals.FALSE)
			{
				getvar = Globals.FALSE;
				ends_with_qu_f = getvar;
			}
			else ends_with_qu_f = Globals.TRUE;
			Flowable result2 = null;
			// Reached only for members that are not control arrays. When
			// SegmentIncludes(NewMember, CurrentFormActiveX) is true, result2 becomes FALSE, so a
			// member already present is not added twice.
			if (ends_with_qu_f.getHead() != Globals.FALSE)
			{
				getvar = env.lookupVariable(ParserSymbols.SegmentIncludes);
				lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.NewMember).crossCons(env.lookupVariable(ParserSymbols.CurrentFormActiveX).crossCons(Compound.nil));
				if (getvar.apply(lt_qu_notf_qu_eq_i, null, globals).getHead() != Globals.FALSE)
				{
					getvar = Globals.FALSE;
					result2 = getvar;
				}
				else result2 = Globals.TRUE;
			}
			else result2 = Globals.FALSE;
			if (result2.getHead() == Globals.FALSE)
			{
				result = Globals.TRUE;
			}
			else
			{
				// crossAppend puts the current CurrentFormActiveX value ahead of the one-element
				// list holding NewMember, and Segment receives that combined argument list. Its
				// result replaces CurrentFormActiveX, and the return value of setVariable becomes
				// the result.
				getvar = env.lookupVariable(ParserSymbols.Segment);
				lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.CurrentFormActiveX).crossAppend(env.lookupVariable(ParserSymbols.NewMember).crossCons(Compound.nil));
				getvar = getvar.apply(lt_qu_notf_qu_eq_i, null, globals);
				result = env.setVariable(ParserSymbols.CurrentFormActiveX, getvar);
			}
			
			return result;
		}
		
		/// <summary>
		/// Same single-element pattern as MatchSingleArgument, but it binds ComponentName.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(ParserSymbols.ComponentName, exp.car));
				
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard: a component name that IsString rejects gives FALSE; any other goes on to
		/// DefineAndSolveOperand.
		/// </summary>
		public Flowable GuardedOperandDefinition( Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable getvar = null;
			Flowable lt_qu_notf_qu_eq_i = null;
			getvar = env.lookupVariable(ParserSymbols.IsString);
			lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.ComponentName).crossCons(Compound.nil);
			if (getvar.apply(lt_qu_notf_qu_eq_i, null, globals).getHead() == Globals.FALSE)
			{
				result = Globals.FALSE;
			}
			else result = this.DefineAndSolveOperand(env, globals);
			return result;
		}
		
		/// <summary>
		/// Defines ComponentType and CompleteNameComponentType in env and returns what
		/// CheckForAxToIntrinsicControlArrayEvent gives for (CompleteNameComponentType
		/// ComponentName). The second define must run before that final call, because the call
		/// looks CompleteNameComponentType up.
		/// </summary>
		public Flowable DefineAndSolveOperand(Environment env, Globals globals)
		{
			Flowable result = null;
			#region Clause Local Assignments
			// ComponentType comes from the callable that MUtils.the_sexecuting builds from
			// GetTypeSymbol and the SymbolTableRef value, applied to AmpId of the component name.
			// forceAllSolutions forces the definition's stream, and its value is then overwritten.
			result = ((Sexp)env.defineVariable(ParserSymbols.ComponentType, MUtils.the_sexecuting(ParserSymbols.GetTypeSymbol, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.ComponentName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			result = ((Sexp)env.defineVariable(ParserSymbols.CompleteNameComponentType, env.lookupVariable(ParserSymbols.GetObjectTypeName).apply(env.lookupVariable(ParserSymbols.ComponentName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			result = env.lookupVariable(ParserSymbols.CheckForAxToIntrinsicControlArrayEvent);
			result = result.apply(env.lookupVariable(ParserSymbols.CompleteNameComponentType).crossCons(env.lookupVariable(ParserSymbols.ComponentName).crossCons(Compound.nil)), null, globals);
			#endregion
			return result;
		}
		
		/// <summary>
		/// Matches exactly two arguments, binding the first to ObjectTypeName and the second to
		/// Component; any other length gives the empty stream.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(ParserSymbols.ObjectTypeName, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(ParserSymbols.Component, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard: only components that IsActiveXControlArray accepts reach
		/// DefineTwoArgumentBindings; the others give FALSE.
		/// </summary>
		public Flowable GuardedTwoArgumentRule( Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable getvar = null;
			Flowable lt_qu_notf_qu_eq_i = null;
			getvar = env.lookupVariable(ParserSymbols.IsActiveXControlArray);
			lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.Component).crossCons(Compound.nil);
			if (getvar.apply(lt_qu_notf_qu_eq_i, null, globals).getHead() == Globals.FALSE)
			{
				result = Globals.FALSE;
			}
			else result = this.DefineTwoArgumentBindings(env, globals);
			return result;
		}
		
		/// <summary>
		/// Derives SimplifiedObjectType and SimplifiedObjectTypeName. It returns FALSE when IsNull
		/// is true for the GetHash lookup of that name in VbEventsMappingTable; otherwise it
		/// returns the answer of IsActiveXException for CompleteTypeName of the name.
		/// </summary>
		public Flowable DefineTwoArgumentBindings(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable getvar = null;
			Flowable lt_qu_notf_qu_eq_i = null;
			Flowable parse_140_returns_Qe_f = null;
			Flowable result2 = null;
			#region Clause Local Assignments
			// SimplifiedObjectType must be defined here first, because ResolveSegmentBinding reads
			// it back and setVariable then replaces it with the unwrapped TypeKeyword value.
			result = ((Sexp)env.defineVariable(ParserSymbols.SimplifiedObjectType, MUtils.the_sexecuting(ParserSymbols.GetTypeSymbol, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.Component).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			result2 = this.ResolveSegmentBinding(env, globals);
			result = env.setVariable(ParserSymbols.SimplifiedObjectType, result2).forceAllSolutions();
			result2 = ResolveExpressionHead(env,  globals);
			result = ((Sexp)env.defineVariable(ParserSymbols.SimplifiedObjectTypeName, result2)).forceAllSolutions();
			getvar = env.lookupVariable(ParserSymbols.IsNull);
			lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.GetHash).apply(env.lookupVariable(ParserSymbols.SimplifiedObjectTypeName).crossCons(env.lookupVariable(ParserSymbols.VbEventsMappingTable).crossCons(Compound.nil)), null, globals);
			lt_qu_notf_qu_eq_i = getvar.apply(lt_qu_notf_qu_eq_i.crossCons(Compound.nil), null, globals);
			// When IsNull is true, parse_140_returns_Qe_f becomes FALSE, so a name with no entry
			// in the mapping table ends the rule with FALSE.
			if (lt_qu_notf_qu_eq_i.getHead() != Globals.FALSE)
			{
				getvar = Globals.FALSE;
				parse_140_returns_Qe_f = getvar;
			}
			else parse_140_returns_Qe_f = Globals.TRUE;
			if (parse_140_returns_Qe_f.getHead() == Globals.FALSE)
			{
				result = Globals.FALSE;
			}
			else
			{
				getvar = env.lookupVariable(ParserSymbols.IsActiveXException);
				lt_qu_notf_qu_eq_i = env.lookupVariable(ParserSymbols.CompleteTypeName).apply(env.lookupVariable(ParserSymbols.SimplifiedObjectTypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil);
				result = getvar.apply(lt_qu_notf_qu_eq_i, null, globals);
			}
			#endregion
			return result;
		}
		
		/// <summary>
		/// Rewrites ObjectTypeName. A string that begins with the fixed keyword characters becomes
		/// StringType applied to the characters after them; any other value comes back unchanged
		/// through a fresh ObjectTypeName binding.
		/// </summary>
		public Flowable ResolveExpressionHead(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable components = null;
			Frame aframe = PairFrame.nil;
			#region Clause Local Assignments
			Sexp expr = env.lookupVariable(ParserSymbols.ObjectTypeName).getHead();
			aframe = PairFrame.nil;
			if ((components = this.MatchStringAtom(expr, aframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)components.getHead());
					// StringType is applied to the Rest segment, which holds the characters left
					// after the keyword prefix.
					result = env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil), null, globals);
				}
				else if ((components = this.BindExpressionFrame(expr, aframe, env, globals)) != KStream.theEmptyStream)
				{
					// BindExpressionFrame always returns a frame, so every value that fails the
					// string match ends here, bound to ObjectTypeName as it is.
					env = env.adjoin((Frame)components.getHead());
					result = env.lookupVariable(ParserSymbols.ObjectTypeName);
				}
				else throw new OutOfTheLanguageException(CachedAtoms.NoMatchMessage);
			#endregion
			return result;
		}
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Binding newframe = new Binding(ParserSymbols.ObjectTypeName, expr);
			cframe = cframe.addBinding(newframe);
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values are tried. Their characters are turned into a list with
		/// toCharList for the prefix match.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchKeywordSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks the character list against a fixed sequence of 23 keyword characters, failing on
		/// the first mismatch or when the list runs out. Example: a 25-character string with that
		/// prefix leaves a 2-character tail for BuildSegmentFrame, and exactly 23 matching
		/// characters leave nil.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp[] keywordChars = new Sexp[]
			{
				CachedAtoms.KeywordChar1, CachedAtoms.KeywordChar2, CachedAtoms.KeywordChar3, CachedAtoms.KeywordChar4,
				CachedAtoms.KeywordChar5, CachedAtoms.KeywordChar6, CachedAtoms.KeywordChar7, CachedAtoms.KeywordChar8,
				CachedAtoms.KeywordChar9, CachedAtoms.KeywordChar10, CachedAtoms.KeywordChar11, CachedAtoms.KeywordChar12,
				CachedAtoms.KeywordChar13, CachedAtoms.KeywordChar5, CachedAtoms.KeywordChar4, CachedAtoms.KeywordChar12,
				CachedAtoms.KeywordChar8, CachedAtoms.KeywordChar14, CachedAtoms.KeywordChar4, CachedAtoms.KeywordChar4,
				CachedAtoms.KeywordChar7, CachedAtoms.KeywordChar15, CachedAtoms.KeywordChar9
			};
			foreach (Sexp keywordChar in keywordChars)
			{
				if (exp == Compound.nil || !exp.car.equalp(keywordChar))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			// exp now points just past the prefix, so both arguments name the unmatched tail.
			return this.BuildSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom built from the tail and Compound.nil, adding the binding to
		/// the frame passed in.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Unwraps SimplifiedObjectType. An AmpType functor form whose arguments are
		/// SeparatorKeyword and one more value binds that value to TypeKeyword; any other value is
		/// itself bound to TypeKeyword. In both cases the lookup of TypeKeyword is returned.
		/// </summary>
		public Flowable ResolveSegmentBinding(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable components = null;
			Frame aframe = PairFrame.nil;
			#region Clause Local Assignments
			Sexp expr = env.lookupVariable(ParserSymbols.SimplifiedObjectType).getHead();
			aframe = PairFrame.nil;
			if ((components = this.ValidateFunctorExpression(expr, aframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)components.getHead());
					result = env.lookupVariable(ParserSymbols.TypeKeyword);
				}
				else if ((components = this.BindSegmentExpression(expr, aframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)components.getHead());
					result = env.lookupVariable(ParserSymbols.TypeKeyword);
				}
				else throw new OutOfTheLanguageException(CachedAtoms.NoMatchMessage);
			#endregion
			return result;
		}
		public Flowable BindSegmentExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Binding newframe = new Binding(ParserSymbols.TypeKeyword, expr);
			cframe = cframe.addBinding(newframe);
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null for values that are not AmpType functor forms.
		/// Otherwise the cdr of its compound result, the argument list, goes to MatchSegmentPair.
		/// </summary>
		public Flowable ValidateFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpType);
			if (exp != null)
			{
				return this.MatchSegmentPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments whose first equals SeparatorKeyword (the double negation
		/// is a plain equality test), and binds the second to TypeKeyword. Example: (sep T) binds
		/// TypeKeyword to T, with sep the separator, while (T) or (sep T U) fail.
		/// </summary>
		public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2 && !(!exp.car.equalp(CachedAtoms.SeparatorKeyword)))
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches exactly two arguments, binding EventName and then EventArgs.
		/// </summary>
		public Flowable MatchTwoSlots(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(ParserSymbols.EventArgs, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines AxHostEventsTypeType as the GetTypeSymbol result for AmpTypeDot applied to
		/// (AmpId(FirstTypeName) AmpId(SecondTypeName)), then checks the event through
		/// ResolveRelationHead.
		/// </summary>
		public Flowable DefineRelation(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable letValue_tO = null;
			Flowable getvar = null;
			Flowable getvar2 = null;
			Flowable getvar3 = null;
			Flowable getvar4 = null;
			#region Clause Local Assignments
			var __env = env;
			var __key = ParserSymbols.AxHostEventsTypeType;
			letValue_tO = MUtils.the_sexecuting(ParserSymbols.GetTypeSymbol, env.lookupVariable(ParserSymbols.SymbolTableRef));
			getvar = env.lookupVariable(ParserSymbols.AmpTypeDot);
			getvar2 = env.lookupVariable(ParserSymbols.AmpId);
			// The one-element argument lists for AmpId are built on first use and kept in static
			// CachedAtoms fields, so later calls from any instance reuse the same Compound.
			if (CachedAtoms.FirstTypeNameArgs == null)
			{
				CachedAtoms.FirstTypeNameArgs = new Compound(CachedAtoms.FirstTypeName, Compound.nil);
			}
			getvar3 = getvar2.apply(CachedAtoms.FirstTypeNameArgs, null, globals);
			getvar4 = env.lookupVariable(ParserSymbols.AmpId);
			if (CachedAtoms.SecondTypeNameArgs == null)
			{
				CachedAtoms.SecondTypeNameArgs = new Compound(CachedAtoms.SecondTypeName, Compound.nil);
			}
			getvar4 = getvar4.apply(CachedAtoms.SecondTypeNameArgs, null, globals).crossCons(Compound.nil);
			var __val = getvar.apply(getvar3.crossCons(getvar4), null, globals);
			result = ((Sexp)__env.defineVariable(__key, letValue_tO.apply(__val.crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The forced define result is replaced here; the rule's answer is whatever
			// ResolveRelationHead returns.
			result = ResolveRelationHead( env,  globals);
			#endregion
			return result;
		}
		/// <summary>
		/// Goes on only when AxHostEventsTypeType is a MultipleHashtable; otherwise the rule
		/// answers FALSE.
		/// </summary>
		public Flowable ResolveRelationHead( Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable getvar = null;
			Frame aframe = PairFrame.nil;
			Flowable components = null;
			getvar = env.lookupVariable(ParserSymbols.AxHostEventsTypeType);
			if ((components = this.CheckExpressionType(getvar.getHead(), aframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)components.getHead());
				result = this.ResolveRelationTail(env, globals);
			}
			else
			{
				result = Globals.FALSE;
			}
			return result;
		}
		/// <summary>
		/// Fetches the entry for EventName with the Get callable on AxHostEventsTypeType. An entry
		/// shaped (AmpFunType (AmpVoid) X) binds Args to X, and the result is MatchArgs applied to
		/// (EventArgs Args); any other entry gives FALSE.
		/// </summary>
		public Flowable ResolveRelationTail(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable components = null;
			Frame aframe = PairFrame.nil;
			#region Clause Local Assignments
			Sexp expr = MUtils.the_sexecuting(ParserSymbols.Get, env.lookupVariable(ParserSymbols.AxHostEventsTypeType)).apply(env.lookupVariable(ParserSymbols.EventName).crossCons(Compound.nil), null, globals).getHead();
			aframe = PairFrame.nil;
			if ((components = this.MatchCompoundFunctor(expr, aframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)components.getHead());
					result = env.lookupVariable(ParserSymbols.MatchArgs).apply(env.lookupVariable(ParserSymbols.EventArgs).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					result = Globals.FALSE;
				}
			#endregion
			return result;
		}
		public Flowable MatchCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpFunType);
			if (exp != null)
			{
				return this.MatchCompoundArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must pass MatchFunctorExpression. flatmap then passes the resulting
		/// frame, through GenericInternalFunction label 0 with state {remaining arguments, env,
		/// globals}, to call, which matches the rest with MatchSingleTerm. An empty argument list
		/// fails.
		/// </summary>
		public Flowable MatchCompoundArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Args when exactly one argument remains after the AmpVoid form.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Args, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an AmpVoid functor form with no arguments. It adds no bindings and returns
		/// the frame it was given.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpVoid);
			if (exp != null)
			{
				return this.MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Type test through AMHelper.isType. On success the incoming frame comes back unchanged,
		/// so adjoining it adds no bindings.
		/// </summary>
		public Flowable CheckExpressionType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.MultipleHashtable, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Copies the clause selection into a new closure over the given environment; the
		/// constructor does not use globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
		/// <summary>
		/// Continuation entry for flatmap. Label 0 expects state as {Compound rest, Environment,
		/// Globals} and arg as the frame built so far; other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				
				case 0: 
					result = this.MatchSingleTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
