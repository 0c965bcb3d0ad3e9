/*
 * Evaluates one rule of a translation from Visual Basic 6, in which steps hand data to each other
 * through named variables in an Environment. The Bind methods each split an argument list into a
 * Frame of named bindings, and return the empty stream when the list is the wrong length.
 * SolveSystem builds a renamed property string from the bound Item, PropName and Prefixe.
 * EvaluateGoal records NewValue, may expand an assertion, resets the mapping table's dot state and
 * clears Temp, then passes control through EvaluateWithNewFrame to EvaluateSpecialForm.
 * EvaluateSpecialForm tries a fixed sequence of matchers on NewVar, and the first one that matches
 * picks the evaluator.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using System;
	
	
	public partial class ApplicationEvaluator : ClosureAtom
	{
		
		/// <summary>
		/// Accepts only a list of exactly one element; for example, a list holding x yields a frame
		/// with SSymbol bound to x.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			// The frame starts empty, and each addBinding result is kept because the returned
			// frame is what carries the new binding.
			Frame frame189 = PairFrame.nil;
			
			// A nil list fails the first test and a list of two or more fails the second, so both
			// fall through to the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame189 = frame189.addBinding(new Binding(SymbolAtoms.SSymbol, ((Flowable) (exp.car))));
				return frame189;
			}
			else
			{
				// Returning the empty stream instead of a frame means no match, the same signal
				// EvaluateSpecialForm tests its matchers against.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reads back the value that BindOneArgument's frame gave SSymbol, once that frame has been
		/// joined into env.
		/// </summary>
		public Flowable ResolveVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SSymbol);
		}
		
		/// <summary>
		/// For a list a, b, c, binds Item to a, PropName to b and Prefixe to c, in that positional
		/// order.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame190 = PairFrame.nil;
			
			// Any length other than three, including an empty list, gives the empty stream, so the
			// car reads below never run on a short list.
			if (exp.Length() == 3)
			{
				frame190 = frame190.addBinding(new Binding(SymbolAtoms.Item, ((Flowable) (exp.car))));
				exp = exp.cdr;
				frame190 = frame190.addBinding(new Binding(SymbolAtoms.PropName, ((Flowable) (exp.car))));
				exp = exp.cdr;
				frame190 = frame190.addBinding(new Binding(SymbolAtoms.Prefixe, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return frame190;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines three variables in order, each forced with forceAllSolutions before the next
		/// reads it: CompleteName from the symbol table's type symbol for Item, then RealPropName
		/// by renaming CompleteName joined to PropName through the renaming table, then MapFunc
		/// from the same joined name. The two joins use the same constant separator.
		/// </summary>
		public Flowable SolveSystem(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.CompleteName, MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.RealPropName, MUtils.the_sexecuting(SymbolAtoms.GetRenamedName, env.lookupVariable(SymbolAtoms.RenamingTable)).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(((Sexp) (Constants.z145449)).crossCons(env.lookupVariable(SymbolAtoms.PropName).crossCons(Compound.nil))), null, globals).crossCons(((Sexp) (Constants.z145755)).crossCons(MUtils.the_sexecuting(SymbolAtoms.Field, env.lookupVariable(SymbolAtoms.RenamingTable)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.MapFunc, env.lookupVariable(SymbolAtoms.GetMapAllSources).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(((Sexp) (Constants.z145449)).crossCons(env.lookupVariable(SymbolAtoms.PropName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The result is the bound Prefixe followed directly by the renamed property name.
			return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.Prefixe).crossCons(env.lookupVariable(SymbolAtoms.RealPropName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the first element to NewVar and the second to NewValue; lists of any other length
		/// give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame191 = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame191 = frame191.addBinding(new Binding(SymbolAtoms.NewVar, ((Flowable) (exp.car))));
				exp = exp.cdr;
				frame191 = frame191.addBinding(new Binding(SymbolAtoms.NewValue, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return frame191;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// ResultantValue keeps the raw NewValue. NewValueRef is NewValue unless it is a control
		/// array element reference, in which case ExpandMatch supplies it. The assertion is
		/// expanded only when every test in the &amp;&amp; chain passes, and the chain stops at the
		/// first failure, so later symbol table lookups run only for values that passed earlier
		/// tests. When the chain fails, the step yields TRUE instead.
		/// </summary>
		public Flowable EvaluateGoal(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.ResultantValue, env.lookupVariable(SymbolAtoms.NewValue))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.NewValueRef, ((env.lookupVariable(SymbolAtoms.IsActivexcontrolarrayElementRef).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolAtoms.NewValue) : ExpandMatch(env, globals)))).forceAllSolutions();
			(((env.lookupVariable(SymbolAtoms.IsDesignMode).getHead() == Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.IsEnum).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.IsLiteral).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.IsActivex).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).flatmap(((InternalFunction) (new GenericInternalFunction(this, (19), new object[] {env, globals})))).getHead() != Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.TranslatingASet).flatmap(((InternalFunction) (new GenericInternalFunction(this, (17), new object[] {env, globals})))).getHead() != Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.IsVbUserType).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				&& (env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.GetActivexToInstrinsicAllSources).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
				? ExpandAssertion(env, globals) : Globals.TRUE).forceAllSolutions();
			// The mapping table's dot state is reset before Temp is cleared and the form
			// evaluation starts.
			MUtils.the_sexecuting(SymbolAtoms.ResetMapDot, env.lookupVariable(SymbolAtoms.MappingTable)).apply(Compound.nil, null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.Temp, Compound.nil)).forceAllSolutions();
			// Temp is defined as nil here so that EvaluateWithNewFrame has a variable to set.
			return EvaluateWithNewFrame(env, globals);
		}
		
		public Flowable EvaluateWithNewFrame(Environment env, Globals globals)
		{
			// A child environment wraps env, so frames adjoined by the matchers that follow stay
			// in this evaluation.
			env = new Environment(env);
			// Temp receives the result of EvaluatePremises and is forced before it is tested.
			env.setVariable(SymbolAtoms.Temp, EvaluatePremises(env, globals)).forceAllSolutions();
			// If the premises produced nothing, the special forms are tried; otherwise that
			// non-empty result is returned as it stands.
			return ((env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Temp).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? EvaluateSpecialForm(env, globals) : env.lookupVariable(SymbolAtoms.Temp));
		}
		
		public Flowable EvaluateSpecialForm(Environment env, Globals globals)
		{
			// Only the head of NewVar's stream is matched; any further solutions are ignored.
			Sexp sx = env.lookupVariable(SymbolAtoms.NewVar).getHead();
			Flowable frm = null;
			// Each matcher receives the same empty starting frame, so a failed attempt leaves no
			// bindings behind for the next one.
			Frame[] frn = new Frame[] {PairFrame.nil};
			// Matchers are tried in a fixed order and the first match wins, so reordering these
			// branches changes which evaluator handles a form that more than one pattern fits.
			if ((frm = MatchFirstForm(sx, frn[0], env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) ((object) (frm.getHead()))));
				return EvaluateFirstForm(env, globals);
			}
			else
			{
				if ((frm = MatchSecondForm(sx, frn[0], env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) ((object) (frm.getHead()))));
					return EvaluateSecondForm(env, globals);
				}
				else
				{
					if ((frm = MatchAssignmentForm(sx, frn[0], env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin(((Frame) ((object) (frm.getHead()))));
						// Applies only when the bound Name differs from CurrentSubName and
						// NewVar's module is the current module. If that module is a user control
						// and its module-qualified Name is found in PropertiesTable, the
						// assignment is mapped onto Me's member. Otherwise a dot mapping that
						// equates the member with ResultantValue is added. Failing the first test
						// gives nil.
						return (((env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(env.lookupVariable(SymbolAtoms.CurrentSubName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
							&& (env.lookupVariable(SymbolAtoms.IsEqual).apply(MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
							? (((env.lookupVariable(SymbolAtoms.IsAUsercontrol).apply(env.lookupVariable(SymbolAtoms.TypeMarker).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
								&& (env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(((Sexp) (Constants.z145449)).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
								? env.lookupVariable(SymbolAtoms.MapAssignment).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.MeMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil)), null, globals)
								: MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable)).apply(env.lookupVariable(SymbolAtoms.TypeMarker).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.JokerDotMarker).apply(env.lookupVariable(SymbolAtoms.TypeMarker).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.MeMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals))
							: Compound.nil);
					}
					else
					{
						// The fourth candidate; its frame is joined into env before Evaluate runs.
						if ((frm = MatchPattern(sx, frn[0], env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin(((Frame) ((object) (frm.getHead()))));
							return Evaluate(env, globals);
						}
						else
						{
							// The last candidate, which is tried only after every earlier matcher
							// has returned the empty stream.
							if ((frm = ExpandConjunction(sx, frn[0], env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin(((Frame) ((object) (frm.getHead()))));
								return Evaluate2(env, globals);
							}
							else
							{
								// If no form matches, the result is nil rather than the empty
								// stream.
								return Compound.nil;
							}
						}
					}
				}
			}
		}
	} //clase: ApplicationEvaluator
} //Fin del Namespace
