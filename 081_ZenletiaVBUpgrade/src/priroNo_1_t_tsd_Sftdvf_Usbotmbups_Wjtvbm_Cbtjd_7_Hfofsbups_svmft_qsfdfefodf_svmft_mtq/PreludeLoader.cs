/*
 * Registers operator symbols and builtin procedures in an interpreter environment so that later
 * evaluation can look them up by name. initialize works through 46 operator symbols in a fixed
 * order. For each one it applies the environment's IsDefined binding to the quoted symbol, and
 * only when the head of that answer is Globals.FALSE does it bind the symbol to itself with
 * defineVariable. Every flowable produced along the way is passed to forceAllSolutions before the
 * next symbol is examined, which keeps the checks and definitions in sequence. After that it calls
 * RegisterStep23, then binds several symbols (some more than once) to IndexedBuiltin,
 * PatternClosure7 and OperatorBuiltin objects numbered 0 to 3 and to a ReturnStatementConstructor
 * functor, passing the same env and globals to every call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	public partial class PreludeLoader : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns 1 from its only exit, with no early return and no catch, so an exception from
		/// any lookup, apply or definition stops the sequence partway through. env must already
		/// hold a binding for Symbols.IsDefined, because every guarded block looks it up with
		/// lookupVariable and applies the result directly. Calling this again repeats each
		/// IsDefined query, so a symbol that then reports as defined is not self-bound a second
		/// time. The unguarded builtin definitions after RegisterStep23 are issued again on every
		/// call.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// Holds whatever value was assigned most recently in any block: either Globals.FALSE
			// from a positive IsDefined check or the flowable returned by a self-binding. Each
			// block writes it and immediately copies it into its own local, so the value it holds
			// after one block has no bearing on the next.
			Flowable result;
			// Inverted flag for DotOperator. It is Globals.FALSE when IsDefined reports the symbol
			// as defined and Globals.TRUE otherwise, so the test that follows reads as "define
			// only when missing".
			Flowable dotMissing;
			// Builds the two-element list (quoted DotOperator, env.optimize()) by consing onto
			// Compound.nil, then applies the IsDefined binding to it with globals. Quoting passes
			// the symbol itself as the argument rather than its value. Only a result head equal to
			// Globals.FALSE is treated as "not defined"; every other head, whatever it is, takes
			// the first branch.
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.DotOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// DotOperator is already defined, so this FALSE switches off the self-binding
				// below and leaves the existing binding untouched.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				dotMissing = result;
			}
			else
				dotMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Receives either the flowable returned by defineVariable or Globals.TRUE. Either way,
			// the forceAllSolutions call after the if has a value to work on.
			Flowable dotDefinition;
			// This guard reads the head of the flag, so it relies on Globals.FALSE yielding a head
			// equal to Globals.FALSE and Globals.TRUE yielding some other head. Example: an
			// IsDefined answer with head FALSE makes dotMissing TRUE, which passes the guard and
			// defines DotOperator. Any other answer makes dotMissing FALSE, and the else branch
			// substitutes TRUE.
			if (((dotMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Both arguments are the same symbol, so the value stored under DotOperator is the
				// name itself rather than a procedure.
				result = (env.defineVariable(Symbols.DotOperator, Symbols.DotOperator));
				dotDefinition = result;
			}
			else
				dotDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(dotDefinition).forceAllSolutions();

			// PostIncrementOperator repeats the DotOperator pattern: an inverted IsDefined flag
			// followed by a guarded self-binding. Each symbol gets its own pair of locals, so no
			// flag carries over from one block to the next.
			Flowable postIncrementMissing;
			// A fresh lookup of Symbols.IsDefined and a fresh QuotedAtom are made for every block.
			// This check therefore runs after the DotOperator definition above has already been
			// forced.
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.PostIncrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				postIncrementMissing = result;
			}
			else
				postIncrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable postIncrementDefinition;
			if (((postIncrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Example: if IsDefined answers with head FALSE for PostIncrementOperator,
				// postIncrementMissing becomes TRUE and this line stores PostIncrementOperator
				// under its own name. With any other answer, this line is skipped and TRUE is
				// forced instead.
				result = (env.defineVariable(Symbols.PostIncrementOperator, Symbols.PostIncrementOperator));
				postIncrementDefinition = result;
			}
			else
				postIncrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(postIncrementDefinition).forceAllSolutions();
			// PostDecrementOperator comes next. Both postfix symbols are checked before
			// IncrementOperator, DecrementOperator and the two prefix forms.
			Flowable postDecrementMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.PostDecrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The flag must receive a value on both branches, because C# definite assignment
				// requires postDecrementMissing to be assigned before its head is read in the next
				// test.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				postDecrementMissing = result;
			}
			else
				postDecrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// On the skip path this takes Globals.TRUE, which gives forceAllSolutions something to
			// force even when no definition was made.
			Flowable postDecrementDefinition;
			if (((postDecrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.PostDecrementOperator, Symbols.PostDecrementOperator));
				postDecrementDefinition = result;
			}
			else
				postDecrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(postDecrementDefinition).forceAllSolutions();
			// BangOperator is handled by the same check-then-define pair, using its own flag and
			// definition locals.
			Flowable bangMissing;
			// env.optimize() is called anew for each check and passed as the second list element,
			// beside the quoted symbol; initialize itself never inspects that value.
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BangOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bangMissing = result;
			}
			else
				bangMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bangDefinition;
			if (((bangMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Only the symbol value is stored here. None of the builtin definitions at the end
				// of initialize targets BangOperator.
				result = (env.defineVariable(Symbols.BangOperator, Symbols.BangOperator));
				bangDefinition = result;
			}
			else
				bangDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bangDefinition).forceAllSolutions();
			// IncrementOperator is a separate Symbols member from PreIncrementOperator and
			// PostIncrementOperator, so it gets its own IsDefined query and its own possible
			// self-binding.
			Flowable incrementMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.IncrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// A positive IsDefined answer for IncrementOperator lands here. The FALSE stored
				// in the flag is what stops the definition step from running.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				incrementMissing = result;
			}
			else
				incrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable incrementDefinition;
			if (((incrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Reached only when incrementMissing has a head other than FALSE, which means
				// IsDefined answered FALSE for IncrementOperator.
				result = (env.defineVariable(Symbols.IncrementOperator, Symbols.IncrementOperator));
				incrementDefinition = result;
			}
			else
				incrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(incrementDefinition).forceAllSolutions();
			// DecrementOperator gets the same treatment as IncrementOperator. Its flag is
			// independent, so the outcome for one never decides the outcome for the other.
			Flowable decrementMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.DecrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				decrementMissing = result;
			}
			else
				decrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable decrementDefinition;
			if (((decrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The returned flowable is kept in decrementDefinition and forced right after the
				// if, before PreIncrementOperator is looked up.
				result = (env.defineVariable(Symbols.DecrementOperator, Symbols.DecrementOperator));
				decrementDefinition = result;
			}
			else
				decrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(decrementDefinition).forceAllSolutions();
			// PreIncrementOperator begins the prefix pair, checked after the plain and postfix
			// increment and decrement symbols.
			Flowable preIncrementMissing;
			// The argument list is always two elements long, the quoted symbol first and
			// env.optimize() second, matching every other IsDefined call in this method.
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.PreIncrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				preIncrementMissing = result;
			}
			else
				preIncrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable preIncrementDefinition;
			if (((preIncrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores PreIncrementOperator under its own name. Both this and the skip path
				// yield a flowable, and that flowable is forced on the next statement.
				result = (env.defineVariable(Symbols.PreIncrementOperator, Symbols.PreIncrementOperator));
				preIncrementDefinition = result;
			}
			else
				preIncrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(preIncrementDefinition).forceAllSolutions();
			// PreDecrementOperator closes the increment and decrement group; BitNotOperator is
			// next.
			Flowable preDecrementMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.PreDecrementOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// If PreDecrementOperator is already bound, this branch keeps that binding as it
				// is by making the definition guard fail.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				preDecrementMissing = result;
			}
			else
				preDecrementMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable preDecrementDefinition;
			if (((preDecrementMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.PreDecrementOperator, Symbols.PreDecrementOperator));
				preDecrementDefinition = result;
			}
			else
				preDecrementDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(preDecrementDefinition).forceAllSolutions();
			// BitNotOperator uses the same inverted-flag scheme; its missing flag is TRUE only
			// when IsDefined's answer has head FALSE.
			Flowable bitNotMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitNotOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitNotMissing = result;
			}
			else
				bitNotMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitNotDefinition;
			if (((bitNotMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The self-binding for BitNotOperator is issued only on a FALSE answer. A second
				// call to initialize that finds the symbol defined falls to the else branch
				// instead.
				result = (env.defineVariable(Symbols.BitNotOperator, Symbols.BitNotOperator));
				bitNotDefinition = result;
			}
			else
				bitNotDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitNotDefinition).forceAllSolutions();
			// CastOperator and CastAsOperator are checked one after the other as separate symbols,
			// each with its own query.
			Flowable castMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.CastOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Example: IsDefined answers TRUE for CastOperator, so castMissing becomes FALSE.
				// The guard then fails, castDefinition becomes TRUE, and nothing is added to env.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				castMissing = result;
			}
			else
				castMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable castDefinition;
			if (((castMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.CastOperator, Symbols.CastOperator));
				castDefinition = result;
			}
			else
				castDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(castDefinition).forceAllSolutions();

			// CastAsOperator is checked after CastOperator has been forced, so the two definitions
			// never overlap.
			Flowable castAsMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.CastAsOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				castAsMissing = result;
			}
			else
				castAsMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable castAsDefinition;
			if (((castAsMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores CastAsOperator as its own value when IsDefined reported it missing.
				result = (env.defineVariable(Symbols.CastAsOperator, Symbols.CastAsOperator));
				castAsDefinition = result;
			}
			else
				castAsDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(castAsDefinition).forceAllSolutions();
			// MultiplyOperator begins the arithmetic symbols, in this order: MultiplyOperator,
			// DivideOperator, ModuloOperator, EscapedSubtractOperator, AddOperator,
			// SubtractOperator.
			Flowable multiplyMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.MultiplyOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				multiplyMissing = result;
			}
			else
				multiplyMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable multiplyDefinition;
			if (((multiplyMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds MultiplyOperator. Unlike DivideOperator and SubtractOperator, this
				// symbol receives no builtin binding later in initialize.
				result = (env.defineVariable(Symbols.MultiplyOperator, Symbols.MultiplyOperator));
				multiplyDefinition = result;
			}
			else
				multiplyDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(multiplyDefinition).forceAllSolutions();
			// DivideOperator is bound twice in this method: here only if IsDefined reports it
			// missing, and again unconditionally to OperatorBuiltin(3) as the last definition
			// before the return.
			Flowable divideMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.DivideOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				divideMissing = result;
			}
			else
				divideMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable divideDefinition;
			if (((divideMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// This self-binding, when it happens, is forced long before the OperatorBuiltin(3)
				// definition at the end, so env receives the two definitions in that order.
				result = (env.defineVariable(Symbols.DivideOperator, Symbols.DivideOperator));
				divideDefinition = result;
			}
			else
				divideDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(divideDefinition).forceAllSolutions();
			// ModuloOperator follows the same guarded pattern; no builtin is attached to it at the
			// end of initialize.
			Flowable moduloMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ModuloOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// A defined ModuloOperator leaves moduloMissing as FALSE, which sends the next
				// test to its else branch.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				moduloMissing = result;
			}
			else
				moduloMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable moduloDefinition;
			if (((moduloMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.ModuloOperator, Symbols.ModuloOperator));
				moduloDefinition = result;
			}
			else
				moduloDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(moduloDefinition).forceAllSolutions();

			// EscapedSubtractOperator is a separate Symbols member from SubtractOperator. It is
			// checked before AddOperator and SubtractOperator and gets its own flag.
			Flowable escapedSubtractMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.EscapedSubtractOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				escapedSubtractMissing = result;
			}
			else
				escapedSubtractMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable escapedSubtractDefinition;
			if (((escapedSubtractMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Binds EscapedSubtractOperator to itself only. SubtractOperator is not touched by
				// this step.
				result = (env.defineVariable(Symbols.EscapedSubtractOperator, Symbols.EscapedSubtractOperator));
				escapedSubtractDefinition = result;
			}
			else
				escapedSubtractDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(escapedSubtractDefinition).forceAllSolutions();
			// AddOperator is checked on its own; whether SubtractOperator was defined has no
			// effect on this block.
			Flowable addMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.AddOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				addMissing = result;
			}
			else
				addMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable addDefinition;
			if (((addMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores AddOperator under its own name when IsDefined's answer had head FALSE.
				result = (env.defineVariable(Symbols.AddOperator, Symbols.AddOperator));
				addDefinition = result;
			}
			else
				addDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(addDefinition).forceAllSolutions();
			// SubtractOperator may receive a self-binding here, and it later receives an
			// unconditional binding to PatternClosure7(1) after RegisterStep23.
			Flowable subtractMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.SubtractOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				subtractMissing = result;
			}
			else
				subtractMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable subtractDefinition;
			if (((subtractMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// If this runs, its definition is forced before the PatternClosure7(1) definition,
				// so the order in which env receives SubtractOperator bindings is self first,
				// closure second.
				result = (env.defineVariable(Symbols.SubtractOperator, Symbols.SubtractOperator));
				subtractDefinition = result;
			}
			else
				subtractDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(subtractDefinition).forceAllSolutions();
			// ShiftLeftOperator and ShiftRightOperator are checked next, each with its own flag,
			// before the comparison symbols.
			Flowable shiftLeftMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ShiftLeftOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				shiftLeftMissing = result;
			}
			else
				shiftLeftMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable shiftLeftDefinition;
			if (((shiftLeftMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds ShiftLeftOperator. The flowable is forced on the following statement
				// before the ShiftRightOperator query runs.
				result = (env.defineVariable(Symbols.ShiftLeftOperator, Symbols.ShiftLeftOperator));
				shiftLeftDefinition = result;
			}
			else
				shiftLeftDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(shiftLeftDefinition).forceAllSolutions();
			// ShiftRightOperator's flag depends only on its own IsDefined answer, not on the
			// shift-left outcome.
			Flowable shiftRightMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ShiftRightOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				shiftRightMissing = result;
			}
			else
				shiftRightMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable shiftRightDefinition;
			if (((shiftRightMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.ShiftRightOperator, Symbols.ShiftRightOperator));
				shiftRightDefinition = result;
			}
			else
				shiftRightDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(shiftRightDefinition).forceAllSolutions();
			// LessOperator begins the four ordering comparisons, checked in the order Less,
			// Greater, LessOrEqual, GreaterOrEqual.
			Flowable lessMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.LessOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// An already defined LessOperator leaves lessDefinition as Globals.TRUE, which is
				// then forced without side effects on env from this block.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				lessMissing = result;
			}
			else
				lessMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable lessDefinition;
			if (((lessMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.LessOperator, Symbols.LessOperator));
				lessDefinition = result;
			}
			else
				lessDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(lessDefinition).forceAllSolutions();
			// GreaterOperator gets its own IsDefined query; the result of the LessOperator check
			// is not reused.
			Flowable greaterMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.GreaterOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				greaterMissing = result;
			}
			else
				greaterMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable greaterDefinition;
			if (((greaterMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores GreaterOperator as its own value when it was reported missing.
				result = (env.defineVariable(Symbols.GreaterOperator, Symbols.GreaterOperator));
				greaterDefinition = result;
			}
			else
				greaterDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(greaterDefinition).forceAllSolutions();
			// LessOrEqualOperator and GreaterOrEqualOperator are distinct from LessOperator and
			// GreaterOperator and are checked separately.
			Flowable lessOrEqualMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.LessOrEqualOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				lessOrEqualMissing = result;
			}
			else
				lessOrEqualMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable lessOrEqualDefinition;
			if (((lessOrEqualMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Binds LessOrEqualOperator to itself only when lessOrEqualMissing has a head
				// other than FALSE.
				result = (env.defineVariable(Symbols.LessOrEqualOperator, Symbols.LessOrEqualOperator));
				lessOrEqualDefinition = result;
			}
			else
				lessOrEqualDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(lessOrEqualDefinition).forceAllSolutions();
			// GreaterOrEqualOperator closes the ordering comparisons; IsOperator follows.
			Flowable greaterOrEqualMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.GreaterOrEqualOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				greaterOrEqualMissing = result;
			}
			else
				greaterOrEqualMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable greaterOrEqualDefinition;
			if (((greaterOrEqualMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.GreaterOrEqualOperator, Symbols.GreaterOrEqualOperator));
				greaterOrEqualDefinition = result;
			}
			else
				greaterOrEqualDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(greaterOrEqualDefinition).forceAllSolutions();
			// IsOperator and TypeOfIsOperator are separate symbols, each with its own check and
			// possible self-binding.
			Flowable isMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.IsOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// A positive answer for IsOperator turns off the definition step for this symbol
				// only.
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				isMissing = result;
			}
			else
				isMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable isDefinition;
			if (((isMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.IsOperator, Symbols.IsOperator));
				isDefinition = result;
			}
			else
				isDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(isDefinition).forceAllSolutions();
			// TypeOfIsOperator is checked after IsOperator has been forced, even though their
			// names overlap.
			Flowable typeOfIsMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.TypeOfIsOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				typeOfIsMissing = result;
			}
			else
				typeOfIsMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable typeOfIsDefinition;
			if (((typeOfIsMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores TypeOfIsOperator as its own value when IsDefined answered FALSE.
				result = (env.defineVariable(Symbols.TypeOfIsOperator, Symbols.TypeOfIsOperator));
				typeOfIsDefinition = result;
			}
			else
				typeOfIsDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(typeOfIsDefinition).forceAllSolutions();
			// EqualsOperator and NotEqualsOperator follow as a pair, each checked independently.
			Flowable equalsMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.EqualsOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				equalsMissing = result;
			}
			else
				equalsMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable equalsDefinition;
			if (((equalsMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds EqualsOperator. This step is separate from AssignOperator, which is
				// checked much later.
				result = (env.defineVariable(Symbols.EqualsOperator, Symbols.EqualsOperator));
				equalsDefinition = result;
			}
			else
				equalsDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(equalsDefinition).forceAllSolutions();
			// NotEqualsOperator uses its own flag; a defined EqualsOperator does not skip this
			// check.
			Flowable notEqualsMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.NotEqualsOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				notEqualsMissing = result;
			}
			else
				notEqualsMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable notEqualsDefinition;
			if (((notEqualsMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.NotEqualsOperator, Symbols.NotEqualsOperator));
				notEqualsDefinition = result;
			}
			else
				notEqualsDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(notEqualsDefinition).forceAllSolutions();
			// BitAndOperator, BitXorOperator and BitOrOperator are checked in that order, before
			// the logical And/Or symbols.
			Flowable bitAndMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitAndOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitAndMissing = result;
			}
			else
				bitAndMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitAndDefinition;
			if (((bitAndMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores BitAndOperator under its own name when reported missing.
				result = (env.defineVariable(Symbols.BitAndOperator, Symbols.BitAndOperator));
				bitAndDefinition = result;
			}
			else
				bitAndDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitAndDefinition).forceAllSolutions();
			// BitXorOperator is distinct from XorOperator, which is checked last of all the
			// guarded symbols.
			Flowable bitXorMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitXorOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitXorMissing = result;
			}
			else
				bitXorMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitXorDefinition;
			if (((bitXorMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.BitXorOperator, Symbols.BitXorOperator));
				bitXorDefinition = result;
			}
			else
				bitXorDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitXorDefinition).forceAllSolutions();
			// BitOrOperator completes the bitwise group, again with its own flag and definition
			// locals.
			Flowable bitOrMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitOrOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitOrMissing = result;
			}
			else
				bitOrMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitOrDefinition;
			if (((bitOrMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.BitOrOperator, Symbols.BitOrOperator));
				bitOrDefinition = result;
			}
			else
				bitOrDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitOrDefinition).forceAllSolutions();
			// AndOperator and AndAlsoOperator are separate symbols and each gets its own check.
			Flowable andMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.AndOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				andMissing = result;
			}
			else
				andMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable andDefinition;
			if (((andMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds AndOperator only when IsDefined's answer had head FALSE.
				result = (env.defineVariable(Symbols.AndOperator, Symbols.AndOperator));
				andDefinition = result;
			}
			else
				andDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(andDefinition).forceAllSolutions();
			// AndAlsoOperator is queried after AndOperator has been forced, so the two checks
			// never run interleaved.
			Flowable andAlsoMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.AndAlsoOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				andAlsoMissing = result;
			}
			else
				andAlsoMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable andAlsoDefinition;
			if (((andAlsoMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.AndAlsoOperator, Symbols.AndAlsoOperator));
				andAlsoDefinition = result;
			}
			else
				andAlsoDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(andAlsoDefinition).forceAllSolutions();
			// OrOperator and OrElseOperator mirror the And pair, each checked independently.
			Flowable orMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.OrOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				orMissing = result;
			}
			else
				orMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable orDefinition;
			if (((orMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores OrOperator as its own value when it was reported missing.
				result = (env.defineVariable(Symbols.OrOperator, Symbols.OrOperator));
				orDefinition = result;
			}
			else
				orDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(orDefinition).forceAllSolutions();
			// OrElseOperator's flag depends only on its own IsDefined answer.
			Flowable orElseMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.OrElseOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				orElseMissing = result;
			}
			else
				orElseMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable orElseDefinition;
			if (((orElseMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.OrElseOperator, Symbols.OrElseOperator));
				orElseDefinition = result;
			}
			else
				orElseDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(orElseDefinition).forceAllSolutions();
			// ConditionalOperator is checked on its own and is not tied to the IfOperator builtin
			// bound after RegisterStep23.
			Flowable conditionalMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ConditionalOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				conditionalMissing = result;
			}
			else
				conditionalMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable conditionalDefinition;
			if (((conditionalMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds ConditionalOperator. No later line in initialize gives it another
				// binding.
				result = (env.defineVariable(Symbols.ConditionalOperator, Symbols.ConditionalOperator));
				conditionalDefinition = result;
			}
			else
				conditionalDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(conditionalDefinition).forceAllSolutions();
			// AssignOperator comes before all the compound assignment symbols, which follow in the
			// order Multiply, Divide, Add, Subtract, ShiftLeft, ShiftRight, BitAnd, BitXor, BitOr.
			Flowable assignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.AssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				assignMissing = result;
			}
			else
				assignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable assignDefinition;
			if (((assignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Stores AssignOperator as its own value when IsDefined answered FALSE.
				result = (env.defineVariable(Symbols.AssignOperator, Symbols.AssignOperator));
				assignDefinition = result;
			}
			else
				assignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(assignDefinition).forceAllSolutions();
			// MultiplyAssignOperator is a separate symbol from MultiplyOperator. A defined
			// MultiplyOperator does not make this block skip its definition.
			Flowable multiplyAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.MultiplyAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				multiplyAssignMissing = result;
			}
			else
				multiplyAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable multiplyAssignDefinition;
			if (((multiplyAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.MultiplyAssignOperator, Symbols.MultiplyAssignOperator));
				multiplyAssignDefinition = result;
			}
			else
				multiplyAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(multiplyAssignDefinition).forceAllSolutions();
			// DivideAssignOperator gets only the guarded self-binding. The unconditional
			// OperatorBuiltin(3) at the end goes to DivideOperator, not to this symbol.
			Flowable divideAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.DivideAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				divideAssignMissing = result;
			}
			else
				divideAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable divideAssignDefinition;
			if (((divideAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.DivideAssignOperator, Symbols.DivideAssignOperator));
				divideAssignDefinition = result;
			}
			else
				divideAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(divideAssignDefinition).forceAllSolutions();
			// AddAssignOperator follows with its own flag and definition locals.
			Flowable addAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.AddAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				addAssignMissing = result;
			}
			else
				addAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable addAssignDefinition;
			if (((addAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.AddAssignOperator, Symbols.AddAssignOperator));
				addAssignDefinition = result;
			}
			else
				addAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(addAssignDefinition).forceAllSolutions();
			// SubtractAssignOperator is checked independently of SubtractOperator, which is the
			// symbol that later receives PatternClosure7(1).
			Flowable subtractAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.SubtractAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				subtractAssignMissing = result;
			}
			else
				subtractAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable subtractAssignDefinition;
			if (((subtractAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.SubtractAssignOperator, Symbols.SubtractAssignOperator));
				subtractAssignDefinition = result;
			}
			else
				subtractAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(subtractAssignDefinition).forceAllSolutions();
			// ShiftLeftAssignOperator and ShiftRightAssignOperator are checked as two separate
			// symbols, in that order.
			Flowable shiftLeftAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ShiftLeftAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				shiftLeftAssignMissing = result;
			}
			else
				shiftLeftAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable shiftLeftAssignDefinition;
			if (((shiftLeftAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.ShiftLeftAssignOperator, Symbols.ShiftLeftAssignOperator));
				shiftLeftAssignDefinition = result;
			}
			else
				shiftLeftAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(shiftLeftAssignDefinition).forceAllSolutions();
			// ShiftRightAssignOperator's self-binding, if any, is forced before the bitwise
			// compound assignments are queried.
			Flowable shiftRightAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.ShiftRightAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				shiftRightAssignMissing = result;
			}
			else
				shiftRightAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable shiftRightAssignDefinition;
			if (((shiftRightAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.ShiftRightAssignOperator, Symbols.ShiftRightAssignOperator));
				shiftRightAssignDefinition = result;
			}
			else
				shiftRightAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(shiftRightAssignDefinition).forceAllSolutions();
			// BitAndAssignOperator, BitXorAssignOperator and BitOrAssignOperator are the last
			// three compound assignment symbols.
			Flowable bitAndAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitAndAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitAndAssignMissing = result;
			}
			else
				bitAndAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitAndAssignDefinition;
			if (((bitAndAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.BitAndAssignOperator, Symbols.BitAndAssignOperator));
				bitAndAssignDefinition = result;
			}
			else
				bitAndAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitAndAssignDefinition).forceAllSolutions();
			// BitXorAssignOperator uses its own flag; the BitXorOperator result is not consulted.
			Flowable bitXorAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitXorAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitXorAssignMissing = result;
			}
			else
				bitXorAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitXorAssignDefinition;
			if (((bitXorAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.BitXorAssignOperator, Symbols.BitXorAssignOperator));
				bitXorAssignDefinition = result;
			}
			else
				bitXorAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitXorAssignDefinition).forceAllSolutions();
			// BitOrAssignOperator is the last compound assignment symbol; XorOperator follows.
			Flowable bitOrAssignMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.BitOrAssignOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				bitOrAssignMissing = result;
			}
			else
				bitOrAssignMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable bitOrAssignDefinition;
			if (((bitOrAssignMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = (env.defineVariable(Symbols.BitOrAssignOperator, Symbols.BitOrAssignOperator));
				bitOrAssignDefinition = result;
			}
			else
				bitOrAssignDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(bitOrAssignDefinition).forceAllSolutions();
			// XorOperator is the 46th and last symbol given the check-then-self-bind treatment,
			// placed after all the assignment symbols.
			Flowable xorMissing;
			if (((env.lookupVariable(Symbols.IsDefined).apply((new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(Symbols.XorOperator)).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				xorMissing = result;
			}
			else
				xorMissing = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Flowable xorDefinition;
			if (((xorMissing).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Self-binds XorOperator. Its definition, or the TRUE placeholder, is forced
				// before RegisterStep23 runs.
				result = (env.defineVariable(Symbols.XorOperator, Symbols.XorOperator));
				xorDefinition = result;
			}
			else
				xorDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(xorDefinition).forceAllSolutions();
			// The flowable from RegisterStep23 is forced after all 46 guarded blocks and before
			// the unguarded definitions below. Those definitions use no IsDefined check.
			// ValInArrayOperator receives IndexedBuiltin 0 and 1 and PatternClosure7 0.
			// CallOperator receives IndexedBuiltin 2 and 3. SubtractOperator, ParenOperator and
			// ParamOperator receive PatternClosure7 1, 2 and 3. ParamOperator also receives
			// OperatorBuiltin 0. IfOperator receives OperatorBuiltin 1. Every builtin is built
			// with the same env and globals, and each definition is forced on its own line.
			RegisterStep23(env, globals).forceAllSolutions();


			(env.defineVariable(Symbols.ValInArrayOperator, new IndexedBuiltin(0, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ValInArrayOperator, new IndexedBuiltin(1, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.CallOperator, new IndexedBuiltin(2, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.CallOperator, new IndexedBuiltin(3, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ValInArrayOperator, new PatternClosure7(0, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.SubtractOperator, new PatternClosure7(1, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ParenOperator, new PatternClosure7(2, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ParamOperator, new PatternClosure7(3, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ParamOperator, new OperatorBuiltin(0, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.IfOperator, new OperatorBuiltin(1, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.ReturnOperator, Symbols.ReturnOperator)).forceAllSolutions();
			// Sits between two unconditional definitions of ReturnOperator: first the symbol bound
			// to itself, then this functor registration, then OperatorBuiltin(2). Because
			// ReturnOperator, ValInArrayOperator, CallOperator and ParamOperator each receive more
			// than one definition, env receives them in exactly the order written here.
			// DivideOperator's OperatorBuiltin(3) binding comes last.
			ReturnStatementConstructor.DefineFunctor(Symbols.ReturnOperator, env, globals).forceAllSolutions();
			(env.defineVariable(Symbols.ReturnOperator, new OperatorBuiltin(2, env, globals))).forceAllSolutions();
			(env.defineVariable(Symbols.DivideOperator, new OperatorBuiltin(3, env, globals))).forceAllSolutions();
			// The constant 1 is returned whichever symbols were defined or skipped, so the caller
			// cannot learn from it how many self-bindings took place.
			return 1;
		}
	}
}
