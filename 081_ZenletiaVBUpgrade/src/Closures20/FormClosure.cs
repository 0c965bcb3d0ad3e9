/*
 * Evaluates one of four forms over type terms, chosen by closureid: reading a struct field's type
 * with an optional character-type override, widening a numeric type by one step, checking an
 * expression's type against a complete type name, and comparing an expression's type with a given
 * type. apply first binds the argument list into a fresh frame, then adjoins that frame to the
 * captured environment and runs the evaluator for that form. When the arguments do not fit, it
 * returns exp itself, returns the empty stream, or throws. Every pattern match returns either
 * KStream.theEmptyStream or a frame of bindings. The type-shape matchers chain through interleave
 * and flatmap, and their deferred steps come back into call with a numeric label and a packed
 * state array.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Serializable closure atom whose behaviour depends only on closureid. The captured
	/// environment is handed to the base ClosureAtom constructor and read back through the
	/// inherited env member in apply.
	/// </summary>
	[Serializable()]
	public class FormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the form apply evaluates: 0 compares types, 1 checks a type's complete name, 2
		/// widens a numeric type and 3 reads a struct field. Any other value matches no case in
		/// apply, so no binder runs and v stays null.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment are kept, which is
		/// why getcopy can rebuild an equivalent closure from closureid alone.
		/// </summary>
		public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for the deferred steps the matchers below create. Labels 0, 2
		/// and 5 are packed into GenericPromise objects and read all four values from state, while
		/// labels 1, 3 and 4 are packed into GenericInternalFunction objects and take the current
		/// Frame as arg. Each new object[] built below must list its values in the same order as
		/// the casts in the matching case here. For example, label 5 expects {exp, cframe, env,
		/// globals}, as packed in MatchTypeOrFunType.
		/// </summary>
		override
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
			// An unknown label matches no case and falls through to return null.
			switch (label)
			{
				// Delayed second alternative of MatchTypeOrFunType: the function-type pattern,
				// tried only when the interleaved stream reaches it.
				case 5: 
					
					v = DelayedMatchNestedFunType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					
					return v;
				
				// Flatmap step of MatchNestedFunTypeArgs. state[0] holds the arguments after the
				// first, and arg is a frame produced by matching the first argument as a nested
				// type.
				case 4: 
					
					v = MatchNestedFunTypeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					
					return v;
				
				// Flatmap step of MatchAndBindNestedType. state[0] is the nested type term that
				// matched, and it is bound as Type in the frame arg.
				case 3: 
					
					v = BindNestedType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					
					return v;
				
				// Delayed alternative of MatchNestedType that tests the two-argument AmpTypeDot
				// shape.
				case 2: 
					
					v = DelayedMatchNestedTypeDot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					
					return v;
				
				// Flatmap step of MatchAndBindType, which binds the whole plain type term as Type
				// in each frame it receives.
				case 1: 
					
					v = BindType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					
					return v;
				
				// Delayed alternative of MatchPlainType that tests the two-argument AmpTypeDot
				// shape.
				case 0: 
					
					v = DelayedMatchTypeDot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					
					return v;
				
			}
			
			return v;
		}
		
		/// <summary>
		/// Binds args with the pattern for closureid. On success, it evaluates that form in env
		/// extended by the bound frame, which s1.getHead() yields as a Frame. When the pattern
		/// rejects the arguments, exp decides the result: the Callxoperator symbol gives the empty
		/// stream, any other symbol is returned unchanged, and anything else raises
		/// OutOfTheLanguageException. For example, closureid 2 with args (x y) fails
		/// BindSingleType's one-argument test, so a symbol exp is returned as is.
		/// </summary>
		override
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
			
			// Stays null for an unknown closureid. theEmptyStream has methods called on it
			// elsewhere, so it is a real object, and the null s1 therefore never passes the
			// fallback test below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			
			switch (closureid)
			{
				// Four arguments: the struct, the field name, the IsType value passed on to Get,
				// and an optional character type.
				case 3: 
					
					s1 = BindStructFieldArgs(args, env, globals);
					if (s1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						v = EvaluateStructField(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead()), globals);
					}
					
					break;
				
				// Exactly one argument, the numeric type to widen.
				case 2: 
					
					s1 = BindSingleType(args, env, globals);
					if (s1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						v = EvaluateWiderType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead()), globals);
					}
					
					break;
				
				// Two arguments: an expression, and the complete type name that its type's name
				// must equal.
				case 1: 
					
					s1 = BindExpAndTypeName(args, env, globals);
					if (s1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						v = EvaluateTypeCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead()), globals);
					}
					
					break;
				
				// Two arguments in the reverse order of case 1: a type first, then an expression
				// whose type is compared with it.
				case 0: 
					
					s1 = BindTypeAndExp(args, env, globals);
					if (s1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						v = EvaluateTypeEquality(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s1.getHead()), globals);
					}
					
					break;
				
				default: 
					break;
				
			}
			// True only when the selected binder returned the empty stream, meaning the argument
			// list had the wrong length for that form.
			if (s1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This is a reference comparison with the Callxoperator symbol, so that one
				// operator yields no results instead of an error.
				if (exp == UpgradeSymbols.Callxoperator)
				{
					v = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol operator is handed back unevaluated as the result of the
					// call.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						v = exp;
					}
					else
					{
						// A non-symbol operator whose arguments fit no pattern is reported with
						// the operator itself attached.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return v;
		}
		
		/// <summary>
		/// Rebuilds the closure over a new environment with the same closureid. Passing null
		/// globals has no effect, because the constructor ignores that argument.
		/// </summary>
		override
		public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FormClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Reads a field's entry from the struct bound as HashStruct. s becomes FALSE when the
		/// IsNull primitive reports CharacterType as null and TRUE otherwise, so s is the negation
		/// of IsNull. With no character type, the plain Get(FieldName, IsType) result is returned
		/// as a stream. With a character type, ApplyCharacterType merges that type into the entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStructField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			
			// IsNull is looked up in env and applied to a one-element list holding the
			// CharacterType value. Any head other than FALSE counts as null.
			if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.CharacterType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				s = v;
			}
			else
				s = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			
			// A FALSE head here means CharacterType was null, so the entry is returned unchanged.
			if (s.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// MUtils.the_sexecuting pairs the Get operation with the HashStruct value.
				// Applying the pair to (FieldName IsType) produces the field entry, which is
				// returned whole as a stream, not just its head.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.Get, env.lookupVariable(UpgradeSymbols.HashStruct)).apply(env.lookupVariable(UpgradeSymbols.FieldName).crossCons(env.lookupVariable(UpgradeSymbols.IsType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
				return ApplyCharacterType(env, globals);
			
		}
		
		/// <summary>
		/// Accepts exactly four arguments and binds them in order to HashStruct, FieldName, IsType
		/// and CharacterType in a fresh frame. That frame is returned as the match result, and it
		/// is a Flowable, so apply can compare it with theEmptyStream. Any other length, zero
		/// included, gives theEmptyStream and makes apply fall back to its exp handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructFieldArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.HashStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Each cdr step moves to the next argument. After the fourth step exp sits at the
				// end of the list, and it is not read again.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FieldName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.CharacterType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// A wrong length gives theEmptyStream, the no-match value apply tests for.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Fetches the field entry again and merges the character type into it. An entry of the
		/// form (AmpFunType t params), with exactly two parts, is rebuilt by applying AmpFunType to
		/// (CharacterType params), so only its first part is replaced. Any other entry is replaced
		/// outright by the CharacterType value. Example: the entry (AmpFunType A (p q)) with
		/// CharacterType B gives AmpFunType applied to (B (p q)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCharacterType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Only the head of Get's result stream is matched; further elements, if any, are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caseTerm = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.Get, env.lookupVariable(UpgradeSymbols.HashStruct)).apply(env.lookupVariable(UpgradeSymbols.FieldName).crossCons(env.lookupVariable(UpgradeSymbols.IsType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp1;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingsGeneric = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// MatchFunTypeCase binds both Type and Params. Only Params is read below, because the
			// first part is replaced by CharacterType.
			if ((__tmp1 = MatchFunTypeCase(caseTerm, bindingsGeneric, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				// AmpFunType is looked up in env and applied to the two-element list
				// (CharacterType Params), building the new function-type term.
				return env.lookupVariable(UpgradeSymbols.AmpFunType).apply(env.lookupVariable(UpgradeSymbols.CharacterType).crossCons(env.lookupVariable(UpgradeSymbols.Params).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((__tmp1 = BindOther(caseTerm, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindOther binds any term as Other, so this branch takes every entry that is not
				// a two-part AmpFunType term.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				// The entry itself is discarded and the character type is returned in its place.
				return env.lookupVariable(UpgradeSymbols.CharacterType);
			}
			else
			{
				
				// Raised with VbNameTable.MatchCaseFlag when neither case matches the entry.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.MatchCaseFlag);
			}
			
		}
		
		/// <summary>
		/// Catch-all pattern: binds the whole term as Other without inspecting its shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOther(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Other, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Matches a term headed by AmpFunType and hands its argument list, the cdr of the matched
		/// compound, to BindFunTypeParts. wfeFunctorCheckExpression returns null for any other
		/// head, and that case yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp condExp;
			
			switch ((condExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
			{
				case true: 
					
					return BindFunTypeParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) condExp).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds them as Type and Params in the frame it is
		/// given. Lengths of zero, one, or three or more fail with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunTypeParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Succeeds only for a one-element list. The test rejects nil and any list whose cdr is not
		/// nil, and then the single element is bound as Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Form 2 evaluator; all the work is done by WidenNumericType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWiderType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return WidenNumericType(env, globals);
		}
		
		/// <summary>
		/// Maps the term bound as Type to the next wider numeric type, built by applying the
		/// matching AmpX constructor to an empty argument list. The chain runs Byte to Integer,
		/// Integer to Long, Long to Currency, Currency to Single and Single to Double, and Double
		/// stays Double. Each test accepts only the bare form with no arguments. Example: a Type of
		/// (AmpLong) fails the Byte and Integer tests, matches MatchLong, and returns AmpCurrency
		/// applied to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WidenNumericType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Only the head of the Type binding is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp restExp = env.lookupVariable(UpgradeSymbols.Type).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp1;
			
			// Every test starts from this empty frame. The nullary matchers return it without
			// adding bindings, so the frames adjoined below add none either.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame addToMoreAlternativesFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The tests run in order and the first success returns, so their sequence fixes which
			// constructor is chosen.
			if ((__tmp1 = MatchByte(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((__tmp1 = MatchInteger(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((__tmp1 = MatchLong(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((__tmp1 = MatchCurrency(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpSingle).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((__tmp1 = MatchSingle(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((__tmp1 = MatchDouble(restExp, addToMoreAlternativesFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
			{
				// Any other term widens to Double, including a numeric form that has arguments and
				// a non-numeric type.
				__tmp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpDouble and passes its argument list to MatchDoubleArgs; any
		/// other head fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp primitiveTerm;
			
			switch ((primitiveTerm = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble)) != null)
			{
				case true: 
					
					return MatchDoubleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) primitiveTerm).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check: succeeds with the frame unchanged only when the argument list is nil, so
		/// a form such as (AmpDouble x) is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpSingle and passes its argument list to MatchSingleArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexpsexp;
			
			switch ((sexpsexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle)) != null)
			{
				case true: 
					
					return MatchSingleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) sexpsexp).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check for AmpSingle: only an empty argument list passes, and the frame comes
		/// back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpCurrency and passes its argument list to MatchCurrencyArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrency(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp disjTerms;
			
			switch ((disjTerms = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
			{
				case true: 
					
					return MatchCurrencyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) disjTerms).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check for AmpCurrency: only an empty argument list passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpLong and passes its argument list to MatchLongArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLong(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exps21;
			
			switch ((exps21 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				case true: 
					
					return MatchLongArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exps21).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check for AmpLong: only an empty argument list passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpInteger and passes its argument list to MatchIntegerArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInteger(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exps32;
			
			switch ((exps32 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				case true: 
					
					return MatchIntegerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exps32).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check for AmpInteger: only an empty argument list passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpByte and passes its argument list to MatchByteArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByte(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp SBexp11;
			
			switch ((SBexp11 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				case true: 
					
					return MatchByteArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) SBexp11).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Nullary check for AmpByte: only an empty argument list passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByteArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Exactly two arguments, bound as Exp and then TypeCompleteName. Any other length fails
		/// and apply falls back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpAndTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Form 1 evaluator; all the work is done by CheckExpType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckExpType(env, globals);
		}
		
		/// <summary>
		/// Gets the type of the expression bound as Exp through the GetType operation on the
		/// SymbolTableStar value. MatchTypeOrFunType then extracts a type term from it: the whole
		/// type when it is a plain AmpType or AmpTypeDot form, or the first argument of a
		/// two-argument AmpFunType. The complete name of that term, from GetCompleteName, is
		/// compared with TypeCompleteName through the Equal primitive. A type of neither shape
		/// gives FALSE, not an error.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Only the head of GetType's result stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp1;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Only the head frame of the combined match stream is adjoined, so at most one
			// extracted Type is used even if several frames would follow.
			if ((__tmp1 = MatchTypeOrFunType(e1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				// In this env, Type is the binding made by the type matchers, because case 1's
				// binder binds only Exp and TypeCompleteName.
				return env.lookupVariable(UpgradeSymbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// A type that matches neither shape is reported as FALSE.
				__tmp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
		}
		
		/// <summary>
		/// Combines two alternatives for the same term. MatchAndBindType runs now, while the
		/// function-type pattern is wrapped in a GenericPromise with label 5 and runs through call
		/// only when interleave asks for it. cframeTarget keeps the incoming frame for that delayed
		/// branch. Both branches bind Type, so consumers can read Type from any frame without
		/// knowing which shape matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOrFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTarget = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = null;
			
			// producer
			s2 = MatchAndBindType(exp, cframe, env, globals);
			// consumer
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = s2;
			
			// The state array order {exp, cframeTarget, env, globals} must match the casts in case
			// 5 of call.
			return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, cframeTarget, env, globals}));
			
		}
		
		/// <summary>
		/// Label 5 entry point, reached from call; it forwards its arguments to MatchNestedFunType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchNestedFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNestedFunType(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a term headed by AmpFunType and passes its argument list on; any other head
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp condExp;
			
			switch ((condExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
			{
				case true: 
					
					return MatchNestedFunTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) condExp).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Matches the first argument as a nested type, binding it as Type, then flatmaps each
		/// resulting frame through label 4, which requires exactly one more argument. So
		/// (AmpFunType (AmpType n) p) yields a frame with Type bound to (AmpType n). (AmpFunType
		/// (AmpType n)), or a form with three arguments, yields nothing. An empty argument list
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = MatchAndBindNestedType(exp.car, cframe, env, globals);
				
				// exp.cdr becomes state[0] for MatchNestedFunTypeRest, with env and globals in
				// state[1] and state[2] as case 4 expects.
				return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Runs the nested type shape test and then, through label 3, adds a Type binding to every
		/// frame that test produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindNestedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			// producer
			s1 = MatchNestedType(exp, cframe, env, globals);
			// consumer
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = s1;
			
			// The term itself, not its arguments, goes into state[0], so BindNestedType binds the
			// whole type form as Type.
			return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Returns the frame extended with Type bound to the given term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts either a one-argument AmpType term, tested now, or a two-argument AmpTypeDot
		/// term, tested lazily through label 2. Both leave the frame unchanged on success.
		/// cframeTarget holds the incoming frame for the delayed branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTarget = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			
			// producer
			s1 = MatchNestedAmpType(exp, cframe, env, globals);
			// consumer
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = s1;
			
			// Promise label 2 resumes with DelayedMatchNestedTypeDot using {exp, cframeTarget,
			// env, globals}.
			return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, cframeTarget, env, globals}));
		
		}
		
		/// <summary>
		/// Label 2 entry point; it forwards its arguments to MatchNestedTypeDot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchNestedTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNestedTypeDot(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a term headed by AmpTypeDot and checks its argument count in
		/// MatchNestedTypeDotArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchedExpa;
			
			switch ((matchedExpa = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot)) != null)
			{
				case true: 
					
					return MatchNestedTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matchedExpa).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Accepts exactly two arguments without binding either one. The two cdr steps only walk
		/// past them, and the result is the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpType and requires a single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedAmpType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchedExpff7;
			
			switch ((matchedExpff7 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
			{
				case true: 
					
					return MatchNestedAmpTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matchedExpff7).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Single-argument check: passes when the list is non-nil and its cdr is nil, returning the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedAmpTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Second half of the function-type match: the arguments after the first must be exactly
		/// one element. The frame built from the first argument, including its Type binding, passes
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Tests the plain type shapes and then, through label 1, binds the whole term as Type in
		/// every frame that results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = null;
			// producer
			s2 = MatchPlainType(exp, cframe, env, globals);
			// consumer
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = s2;
			
			// state[0] is the term under test, read back by BindType through case 1 of call.
			return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Returns the frame extended with Type bound to the whole plain type term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts either a one-argument AmpType term, tested now, or a two-argument AmpTypeDot
		/// term, tested lazily through label 0. cframeTarget holds the incoming frame for the
		/// delayed branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTarget = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			
			// producer
			s1 = MatchAmpType(exp, cframe, env, globals);
			// consumer
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = s1;
			
			// Promise label 0 resumes with DelayedMatchTypeDot using {exp, cframeTarget, env,
			// globals}.
			return s.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, cframeTarget, env, globals}));
		}
		
		/// <summary>
		/// Label 0 entry point; it forwards its arguments to MatchTypeDot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTypeDot(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a term headed by AmpTypeDot and checks its argument count in MatchTypeDotArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp condExp;
			
			switch ((condExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot)) != null)
			{
				case true: 
					
					return MatchTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) condExp).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Accepts exactly two arguments without binding either one and returns the frame
		/// unchanged; other lengths fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Matches a term headed by AmpType and requires a single argument through
		/// MatchAmpTypeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchedType;
			
			switch ((matchedType = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
			{
				case true: 
					
					return MatchAmpTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matchedType).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Single-argument check: nil and lists of two or more fail, and a one-element list returns
		/// the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Exactly two arguments, bound as Type and then Exp. Any other length fails and apply
		/// falls back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeAndExp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Form 0 evaluator; all the work is done by CompareExpType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeEquality(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CompareExpType(env, globals);
		}
		
		/// <summary>
		/// Fetches the type of the expression bound as Exp from SymbolTableStar and compares part
		/// of it with Type through Equal. For an AmpFunType with at least one argument, T is its
		/// first argument and the remaining arguments are bound as segment S. For any other type, T
		/// is the whole type. Example: an expression typed (AmpFunType X p), compared with Type X,
		/// binds T to X and passes (X X) to Equal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareExpType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Only the head of GetType's result stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caseTerm = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp1;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingsGeneric = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// An AmpFunType term with an empty argument list fails here and falls to the catch-all
			// below, which binds the whole term as T.
			if ((__tmp1 = MatchFunTypeHead(caseTerm, bindingsGeneric, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				// Type still refers to the argument bound by BindTypeAndExp, because neither
				// matcher in this method binds Type.
				return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.T).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((__tmp1 = BindTypeTerm(caseTerm, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __tmp1.getHead());
				// Same comparison as the branch above, with T now the whole type term.
				return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.T).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				
				// Raised with VbNameTable.MatchCaseFlag when neither case matches the type term.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.MatchCaseFlag);
			}
			
		}
		
		/// <summary>
		/// Catch-all pattern: binds the whole type term as T without inspecting it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Matches a term headed by AmpFunType and passes its argument list to BindFunTypeHead; any
		/// other head fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp condExp;
			
			switch ((condExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
			{
				case true: 
					
					return BindFunTypeHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) condExp).cdr, cframe, env, globals);
				
				default: 
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Rejects an empty argument list. Otherwise it binds the first argument as T and passes
		/// the remaining arguments to BindRestSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunTypeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			
			// The remaining list is passed for both list parameters of BindRestSegment.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S to a SegmentAtom running from exp to nil, which covers every argument after the
		/// first. An empty remainder still produces the binding, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}
