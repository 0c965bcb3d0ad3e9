/*
 * Registers a statement type constructor with an environment and supplies a closure that prints a
 * segment value with a result. Installing the constructor binds it under the given functor and,
 * from its constructor, under VbPredefinedStatement as well. When executed on an uninitialized
 * environment it defines three methods. Matching wraps the whole expression as a SegmentAtom bound
 * to Params in a fresh frame. QueryClosure with id 0 reads that Params binding, along with the
 * print and segment variables, when it prints.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using VBUpgrade;
	using System;
	using System.Windows.Forms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
/// <summary>
/// Type constructor whose matching produces a one-binding frame rather than destructuring the
/// expression.
/// </summary>
[Serializable()]
public class SegmentTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Returns the result of defining functor in env; the constructor has already bound the
		/// same instance to VbPredefinedStatement in env.
		/// </summary>
		public static Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.defineVariable(functor, new SegmentTypeConstructor(env, globals));
		}
		
		
		/// <summary>
		/// The IsInitialized guard keeps a second execution from redefining the three methods.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized() )
			{
				
				// The ids 0, 1 and 2 select which body each AppendClosure runs for GetStr, Lprint
				// and ToRes.
				env.defineMethod( VbSymbols.GetStr, new AppendClosure( 0, env, globals ));
				env.defineMethod( VbSymbols.Lprint, new AppendClosure( 1, env, globals ));
				env.defineMethod( VbSymbols.ToRes, new AppendClosure( 2, env, globals ));
			
			}
		}
		
		/// <summary>
		/// Starts from the empty PairFrame so the returned frame holds only the Params binding.
		/// </summary>
		public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame cframe = PairFrame.nil;
			
			return AddSegmentBinding(exp, exp, cframe, env, globals );
		}
		
		/// <summary>
		/// The result is the frame returned by addBinding; assigning it to cframe changes only the
		/// local copy.
		/// </summary>
		public Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(VbSymbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Fills the env, globals and type fields before the self-registration below.
		/// </summary>
		public SegmentTypeConstructor( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g ) : base(VbSymbols.AmpAssert) {
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			// This binding is a side effect of construction, so every new instance rebinds
			// VbPredefinedStatement in the given environment.
			e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		}
	}
/// <summary>
/// Closure whose behaviour is picked by closureid; only id 0 has a body here.
/// </summary>
[Serializable()]
public class QueryClosure : ClosureAtom
{
	public int closureid = 0;
			
		/// <summary>
		/// Runs two passes over closureid: the first prints when no values are passed, the second
		/// decides what to return when values are present.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable funits = null;
			switch (closureid)
			{		
				case 0:
			
					// A reference check against Compound.nil, so only the shared empty list takes
					// the printing path.
					if ( (Compound)(args) == Compound.nil )
					{
						funits = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Extends the closure's environment with the head of the empty frame
						// before solving.
						retval = SolveGoal(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((dynamic)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funits).getHead()))) ), globals );

					}
					else
					{
						funits = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					
											
		
					break;
			
			}
			
						
			// funits is the empty stream only when values were passed, so this pass is skipped
			// after printing.
			switch (closureid)
			{		
				case 0:
			
					if ( funits == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// For example, exp equal to Callxoperator yields the empty stream, any
						// other symbol is returned as is, and anything else is rejected.
						if ( (Flowable)(exp) == VbSymbols.Callxoperator )
						{
							retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if ( (Flowable)(exp) is SymbolAtom )
							{
								retval = exp;
							}
							else
							{
								
								throw new OutOfTheLanguageException(exp);
							}
						}

					}

					
											
		
					break;
			
			}
			
			// Any closureid other than 0 falls through both switches and returns null.
			return retval;
		}
		
		/// <summary>
		/// Keeps the id but binds to the new environment and passes null globals, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
		
		
		public QueryClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals ) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Chooses a printer and a segment from environment variables, then prints the segment
		/// followed by the result for Params.
		/// </summary>
		public Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Forces every solution of GetPrintType on PrintItems, setting up PrintType before it
			// is compared below.
			env.lookupVariable(VbSymbols.GetPrintType).apply(env.lookupVariable(VbSymbols.PrintItems).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

			// Equal(PrintType, FALSE) returning FALSE as its head means PrintType is not FALSE,
			// which selects ColonVbPrintline; otherwise ColonVbPrint is used.
			Flowable printer = (object)env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.PrintType).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE
				? env.lookupVariable(VbSymbols.ColonVbPrintline)
				: env.lookupVariable(VbSymbols.ColonVbPrint);

			Flowable segment;
			// When Handle's segment is not empty, its first element is forced to the AmpLong type;
			// otherwise Segment is called with no values.
			if ((object)env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Handle).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE)
			{
				segment = env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(VbSymbols.SegmentFirst).apply(env.lookupVariable(VbSymbols.Handle).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				segment = env.lookupVariable(VbSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
			}

			// The printer receives one list: the segment items followed by the ArrowRes items for
			// Params.
			return printer.apply(segment.crossAppend(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Params).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
		}
	}

}
#pragma warning restore 0108
