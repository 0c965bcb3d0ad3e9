/*
 * Implements four term-rewriting rules, chosen by closureid. Each rule matches an argument list
 * against a fixed shape, binds its parts by name in a frame, and builds a new term from those
 * bindings. A successful matcher returns the frame itself as a Flowable, and
 * KStream.theEmptyStream means no match. Matching that takes several steps is chained with flatmap
 * through GenericInternalFunction objects; their integer label routes back into call, which
 * resumes the next step or a builder with the state array captured when the continuation was made.
 * Builders adjoin the match frame to the closure's environment and look each name up again, so
 * binders and builders must use the same SymbolCatalog keys. Several static argument lists in
 * SexpressionConstants are built lazily on first use and shared between methods.
 */
namespace Zenletia.VBUpgrade.PatternMatching4
{
    #region Using Directives
    using System;
    using System.Linq;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    #endregion
    /// <summary>
    /// Rules 3 and 2 accept twelve-element argument lists and rules 1 and 0 accept ten. Rules 3, 2
    /// and 1 pass a rebuilt ten-element list to the CoreWfcObjectMigration value. Rule 0 instead
    /// emits a Segment holding a variable declaration built from the match.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Rule number read by apply, which has cases for 0 to 3. getcopy carries it over to the
		/// copy, so a copy runs the same rule against a different environment.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Matcher for rule 3. The first element is bound as Attributes and the second as
		/// IsActivexQuery. The third must be a ConstructorKeyword term whose only argument equals
		/// MainMenuTypeName, which MatchSubexpression checks. The tail then goes through label 10
		/// in call to BindNineOperands, which requires exactly nine more elements, so a matching
		/// list has twelve. Each nil test returns the empty stream, so a short list fails without
		/// reading past its end.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLeadingBindings ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Bindings start from the empty PairFrame. Each addBinding result is assigned back, so
			// the frame gains one binding for each element consumed.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				// flatmap runs the continuation for what MatchSubexpression yields. state captures
				// the tail after the third element together with env and globals, and call unpacks
				// them for label 10 as BindNineOperands(tail, frame, env, globals).
				return MatchSubexpression( exp.car, cframe, env, globals).flatmap(( new GenericInternalFunction( this, 10, new object[] {exp.cdr, env, globals})));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation of rule 3. The length test comes first because the unrolled body reads nine
		/// cars with no nil checks; any other length, for example eight or ten, returns the empty
		/// stream. It binds, in order, Name, DataBindings, ObjectsList,
		/// Propertiessettingsstatements, Declarations, Options, OldType, OldTypeCompleteName and
		/// Modifier onto the frame that arrived from MatchSubexpression.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindNineOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (exp.Length()) == ( 9))
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with ConstructorKeyword
		/// returns non-null. That result is cast to Compound, and its cdr (the argument list) is
		/// handed to RequireEmptyTail. Nothing is bound here, so on success the incoming frame
		/// passes through unchanged.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSubexpression ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (object) ( exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) != ( null))
			{
				return RequireEmptyTail( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals );
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RequireEmptyTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The nested conditional reads: non-empty list, exactly one element, and that element
			// equalp MainMenuTypeName. So (MainMenuTypeName) passes, while () or (MainMenuTypeName
			// x) return the empty stream.
			if ( ( (object) ( exp) == (object) ( Compound.nil))? ( false): ( ((object) ( exp.cdr) == (object) ( Compound.nil))? ( exp.car.equalp( SexpressionConstants.MainMenuTypeName)): ( false)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 3, run with env holding the rule-3 frame. It applies the
		/// CoreWfcObjectMigration value to a ten-element list: IsActivexQuery, a freshly built
		/// ConstructorKeyword term over (MainMenuTypeName), then Name through OldTypeCompleteName
		/// in match order. Attributes and Modifier are matched but not passed on.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateLeadingRule ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// CompoundHolder66 caches the one-element list (MainMenuTypeName) in a static field.
			// It is built on the first call and reused on every later one.
			if ( (object) ( SexpressionConstants.CompoundHolder66) == null)
			{
				SexpressionConstants.CompoundHolder66 = new Compound( SexpressionConstants.MainMenuTypeName, Compound.nil);
			}
			// crossCons nests right to left: the innermost call ends the list with Compound.nil,
			// and the outermost places IsActivexQuery first.
			return ( env.lookupVariable(SymbolCatalog.CoreWfcObjectMigration)).apply( ( env.lookupVariable(SymbolCatalog.IsActivexQuery)).crossCons( ( env.lookupVariable(SymbolCatalog.ConstructorKeyword)).apply( SexpressionConstants.CompoundHolder66, ( null), globals).crossCons( env.lookupVariable(SymbolCatalog.Name).crossCons( env.lookupVariable(SymbolCatalog.DataBindings).crossCons( env.lookupVariable(SymbolCatalog.ObjectsList).crossCons( env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons( env.lookupVariable(SymbolCatalog.Declarations).crossCons( env.lookupVariable(SymbolCatalog.Options).crossCons( env.lookupVariable(SymbolCatalog.OldType).crossCons( env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons( Compound.nil)))))))))), ( null), globals);
		}
		
		/// <summary>
		/// Matcher for rule 2, a flat positional pattern of exactly twelve elements. They are bound
		/// in order as Attributes, IsActivexQuery, TypeName, Name, DataBindings, ObjectsList,
		/// Propertiessettingsstatements, Declarations, Options, OldType, OldTypeCompleteName and
		/// Modifier. Unlike rule 3, the third element may be any term. The length check guards the
		/// car reads, which have no nil tests of their own.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTwelveOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (exp.Length()) == ( 12))
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 2. It passes ten of the twelve bindings to CoreWfcObjectMigration:
		/// IsActivexQuery through OldTypeCompleteName, in the order they were matched. Attributes
		/// and Modifier are dropped, as in EvaluateLeadingRule.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyWithTwelveBindings ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable(SymbolCatalog.CoreWfcObjectMigration)).apply( ( env.lookupVariable(SymbolCatalog.IsActivexQuery)).crossCons( env.lookupVariable(SymbolCatalog.TypeName).crossCons( env.lookupVariable(SymbolCatalog.Name).crossCons( env.lookupVariable(SymbolCatalog.DataBindings).crossCons( env.lookupVariable(SymbolCatalog.ObjectsList).crossCons( env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons( env.lookupVariable(SymbolCatalog.Declarations).crossCons( env.lookupVariable(SymbolCatalog.Options).crossCons( env.lookupVariable(SymbolCatalog.OldType).crossCons( env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons( Compound.nil)))))))))), ( null), globals);
		}
		
		/// <summary>
		/// Matcher for rule 1. The first element is bound as IsActivexQuery. MatchAndContinue then
		/// checks the second element's shape and binds it whole as TypeName, and label 8 in call
		/// hands the tail to MatchThreeOperandRule. Counting the four elements that
		/// MatchFourOperandTail requires, a matching list has exactly ten elements.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTwoOperandRule ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				// state keeps the tail after the second element along with env and globals; call
				// unpacks them for label 8.
				return MatchAndContinue( exp.car, cframe, env, globals).flatmap(( new GenericInternalFunction( this, 8, new object[] {exp.cdr, env, globals})));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second stage of rule 1. It binds the third to fifth elements as Name, DataBindings and
		/// ObjectsList, and binds the sixth as Propertiessettingsstatements. It then filters the
		/// frame through ResolveMatchResult before label 7 passes the last four elements to
		/// MatchFourOperandTail.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchThreeOperandRule ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				// The sixth element is bound before the guard runs, because CheckNoMatchFailure
				// looks up both Name and Propertiessettingsstatements in the environment adjoined
				// from this frame. The continuation sees only frames that passed the guard.
				return ResolveMatchResult( ( BindMatchedValue( exp.car, cframe, env, globals)), env, globals).flatmap(( new GenericInternalFunction( this, 7, new object[] {exp.cdr, env, globals})));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final stage of rule 1. It needs exactly four elements: the first three are bound as
		/// Declarations, Options and OldType, and the last must equalp EmulationTypeEnumValue and
		/// is not bound. EvaluateEightOperands re-emits that constant in the same position without
		/// reading it from the frame.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFourOperandTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( ( exp.Length()) == ( 4))
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				if ( ( exp.car).equalp( SexpressionConstants.EmulationTypeEnumValue))
				{
					exp= exp.cdr;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard filter. It adjoins the candidate frame to env, runs CheckNoMatchFailure, and keeps
		/// matchresult only when the guard value is not the Globals.FALSE object. A singleton
		/// result is decided at once; any other non-empty stream is flatmapped through label 6,
		/// which returns matchresult for each non-FALSE value. An empty candidate or an empty guard
		/// result gives the empty stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveMatchResult ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( ((object) ( matchresult) == (object) ( KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// The cast treats the candidate as a Frame; the only caller passes the frame returned
			// by BindMatchedValue.
			if ( ((object) ( res= CheckNoMatchFailure( env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) (matchresult)), globals)) != (object) ( KStream.theEmptyStream)))
			{
				if ( ( res).isSingletonStream())
				{
					// This compares by reference against Globals.FALSE, so every other value
					// counts as passing.
					if ( ((object) ( res) != (object) ( Globals.FALSE)))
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
					return ( res).flatmap(( new GenericInternalFunction( this, 6, new object[] {matchresult})));
				}
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard for rule 1. From constructor values found in env, it builds an AssignKeyword term.
		/// Its target is DotKeyword(DotKeyword(ThisKeyword(), IdKeyword(Name)),
		/// IdKeyword(EmulationTypeName)), and its value is the helper field applied to
		/// (DataHelperName EmulationTypeEnumValue). It then applies SegmentIncludesQuery to that
		/// term and Propertiessettingsstatements. The method returns Globals.FALSE when the query's
		/// head is not FALSE and Globals.TRUE otherwise, so the rule matches only when that
		/// assignment is not reported as already present.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckNoMatchFailure ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable includesQuery = env.lookupVariable(SymbolCatalog.SegmentIncludesQuery);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignKeyword = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolCatalog.DotKeyword);
			// thisMember reads the Name value bound by MatchThreeOperandRule; the env here is the
			// one ResolveMatchResult adjoined with the candidate frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply( env.lookupVariable(SymbolCatalog.ThisKeyword).apply( Compound.nil, ( null), globals).crossCons( env.lookupVariable(SymbolCatalog.IdKeyword).apply( env.lookupVariable(SymbolCatalog.Name).crossCons( Compound.nil), ( null), globals).crossCons( Compound.nil)), ( null), globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			// CompoundHolder64 and CompoundHolder63 are static argument lists built on first use.
			// EvaluateEightOperands fills them in exactly the same way, so whichever method runs
			// first creates them.
			if ( (object) ( SexpressionConstants.CompoundHolder64) == null)
			{
				SexpressionConstants.CompoundHolder64 = new Compound( SexpressionConstants.EmulationTypeName, Compound.nil);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emulationMember = dotKeyword.apply( thisMember.crossCons( idKeyword.apply( SexpressionConstants.CompoundHolder64, ( null), globals).crossCons( Compound.nil)), ( null), globals);
			// The helper field value is taken from MUtils.the_sexecuting with ScFieldRef and the
			// Helpers value, and is then applied like the other constructors below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable helperField = MUtils.the_sexecuting(SymbolCatalog.ScFieldRef, env.lookupVariable(SymbolCatalog.Helpers));
			if ( (object) ( SexpressionConstants.CompoundHolder63) == null)
			{
				SexpressionConstants.CompoundHolder63 = new Compound( SexpressionConstants.DataHelperName, new Compound( SexpressionConstants.EmulationTypeEnumValue, Compound.nil));
			}
			// getHead takes the first answer of the query's result stream, and the test is by
			// reference against Globals.FALSE.
			if ( (object) ( includesQuery.apply( assignKeyword.apply( emulationMember.crossCons( helperField.apply( SexpressionConstants.CompoundHolder63, ( null), globals).crossCons( Compound.nil)), ( null), globals).crossCons( env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons( Compound.nil)), ( null), globals).getHead()) != (object) ( Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Binds the sixth element whole as Propertiessettingsstatements without inspecting it, so
		/// any term is accepted at this position; only the guard that follows restricts it.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindMatchedValue ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ));
			return cframe;
		}
		
		/// <summary>
		/// Two-step handling of rule 1's second element. MatchWellFormedFunctor verifies its shape
		/// without binding anything; then label 5 in call binds the same element, carried in
		/// state[0], as TypeName through BindSegmentValue. A shape mismatch gives the empty stream
		/// from MatchWellFormedFunctor.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAndContinue ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res= MatchWellFormedFunctor( exp, cframe, env, globals);
			return res.flatmap(( new GenericInternalFunction( this, 5, new object[] {exp, env, globals})));
		}
		
		/// <summary>
		/// Binds the already-checked element whole as TypeName. As a result, EvaluateEightOperands
		/// re-emits the original constructor term from the input, not a rebuilt copy.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentValue ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ));
			return cframe;
		}
		
		/// <summary>
		/// Performs the same test as MatchSubexpression, except that the single constructor
		/// argument must equal DataHelperTypeName; RequireEmptyCompound checks that.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWellFormedFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (object) ( exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) != ( null))
			{
				return RequireEmptyCompound( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals );
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RequireEmptyCompound ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// True only for a one-element argument list whose element equalp DataHelperTypeName.
			// An empty list, or one with two or more arguments, fails.
			if ( ( (object) ( exp) == (object) ( Compound.nil))? ( false): ( ((object) ( exp.cdr) == (object) ( Compound.nil))? ( exp.car.equalp( SexpressionConstants.DataHelperTypeName)): ( false)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 1. It passes to CoreWfcObjectMigration a ten-element list:
		/// IsActivexQuery, TypeName, Name, DataBindings, ObjectsList, a new Segment term,
		/// Declarations, Options, OldType and the constant EmulationTypeEnumValue. The Segment
		/// holds the same assignment that CheckNoMatchFailure searches for, followed by the matched
		/// Propertiessettingsstatements, so the statements gain that assignment at the front.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateEightOperands ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable migration = env.lookupVariable(SymbolCatalog.CoreWfcObjectMigration);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isActivex = env.lookupVariable(SymbolCatalog.IsActivexQuery);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeName = env.lookupVariable(SymbolCatalog.TypeName);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable name = env.lookupVariable(SymbolCatalog.Name);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dataBindings = env.lookupVariable(SymbolCatalog.DataBindings);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectsList = env.lookupVariable(SymbolCatalog.ObjectsList);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignKeyword = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolCatalog.DotKeyword);
			// This is the same construction as in CheckNoMatchFailure. Keep the two in step so
			// that the guard tests for exactly the assignment this builder inserts.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply( env.lookupVariable(SymbolCatalog.ThisKeyword).apply( Compound.nil, ( null), globals).crossCons( env.lookupVariable(SymbolCatalog.IdKeyword).apply( env.lookupVariable(SymbolCatalog.Name).crossCons( Compound.nil), ( null), globals).crossCons( Compound.nil)), ( null), globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if ( (object) ( SexpressionConstants.CompoundHolder64) == null)
			{
				SexpressionConstants.CompoundHolder64 = new Compound( SexpressionConstants.EmulationTypeName, Compound.nil);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emulationMember = dotKeyword.apply( thisMember.crossCons( idKeyword.apply( SexpressionConstants.CompoundHolder64, ( null), globals).crossCons( Compound.nil)), ( null), globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable helperField = MUtils.the_sexecuting(SymbolCatalog.ScFieldRef, env.lookupVariable(SymbolCatalog.Helpers));
			if ( (object) ( SexpressionConstants.CompoundHolder63) == null)
			{
				SexpressionConstants.CompoundHolder63 = new Compound( SexpressionConstants.DataHelperName, new Compound( SexpressionConstants.EmulationTypeEnumValue, Compound.nil));
			}
			// crossAppend is used for Propertiessettingsstatements instead of crossCons. The old
			// statements therefore follow the new assignment inside the Segment argument, rather
			// than being nested as one single element.
			return migration.apply( isActivex.crossCons( typeName.crossCons( name.crossCons( dataBindings.crossCons( objectsList.crossCons(
				segment.apply( assignKeyword.apply( emulationMember.crossCons( helperField.apply( SexpressionConstants.CompoundHolder63, ( null), globals).crossCons( Compound.nil)), ( null), globals).crossCons( env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossAppend( Compound.nil)), ( null), globals).crossCons(
				env.lookupVariable(SymbolCatalog.Declarations).crossCons( env.lookupVariable(SymbolCatalog.Options).crossCons( env.lookupVariable(SymbolCatalog.OldType).crossCons( SexpressionConstants.EmulationTypeEnumValue.crossCons( Compound.nil)))))))))), ( null), globals);
		}
		
		/// <summary>
		/// Matcher for rule 0. The first element is bound as IsActivexQuery. The second must be a
		/// ConstructorKeyword term over exactly MsrdcHelperTypeName, which MatchRestOfPattern
		/// checks and label 2 binds whole as TypeName. Label 3 then hands the tail to
		/// BindEightOperands, which needs exactly eight more elements, ten in all.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNamedPair ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ( (object) ( exp) != (object) ( Compound.nil) )
			{
				return MatchRestOfPattern( exp.car, cframe, env, globals).flatmap(( new GenericInternalFunction( this, 3, new object[] {exp.cdr, env, globals})));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation of rule 0, taking exactly eight elements. They are bound as Name,
		/// DataBindings, ObjectsList, Propertiessettingsstatements, Declarations, Options, OldType
		/// and OldTypeCompleteName, which is BindNineOperands' order without the final Modifier.
		/// Any other length returns the empty stream before the unchecked car reads.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindEightOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (exp.Length()) == ( 8))
			{
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				exp= exp.cdr;
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The shape is checked first by MatchSexpFunctor. state[0] keeps the unmodified element so
		/// that label 2 can bind it whole once the check has passed.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRestOfPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res= MatchSexpFunctor( exp, cframe, env, globals);
			return res.flatmap(( new GenericInternalFunction( this, 2, new object[] {exp, env, globals})));
		}
		
		/// <summary>
		/// Binds the checked element as TypeName; BuildCombinedResult later inspects this value.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleValue ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ));
			return cframe;
		}
		
		/// <summary>
		/// Performs the ConstructorKeyword functor test again; here the single argument must equal
		/// MsrdcHelperTypeName, which RequireTailAbsent checks.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSexpFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (object) ( exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) != ( null))
			{
				return RequireTailAbsent( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals );
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RequireTailAbsent ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Succeeds only for a one-element argument list equalp MsrdcHelperTypeName; it returns
			// the frame unchanged.
			if ( ( (object) ( exp) == (object) ( Compound.nil))? ( false): ( ((object) ( exp.cdr) == (object) ( Compound.nil))? ( exp.car.equalp( SexpressionConstants.MsrdcHelperTypeName)): ( false)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 0. It emits a Segment holding one VariableListDirective term, made of
		/// an access directive and a VariableDirective that declares VarDirective(Name) with the
		/// type from BuildCombinedResult. The access directive is FriendDirective when the head of
		/// IsMigratingUsercontrol is not Globals.FALSE. Otherwise it is PrivateDirective when
		/// ProbeFirstMatch finds that Name starts with an underscore, and PublicDirective when it
		/// does not. For example, Name "_x" with IsMigratingUsercontrol FALSE gives
		/// PrivateDirective.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateNineOperands ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable(SymbolCatalog.Segment)).apply( ( env.lookupVariable(SymbolCatalog.VariableListDirective)).apply( ( ((object) ( env.lookupVariable(SymbolCatalog.IsMigratingUsercontrol).getHead()) == (object) ( Globals.FALSE))? ( ((object) ( ProbeFirstMatch( env, globals).getHead()) == (object) ( Globals.FALSE))? ( env.lookupVariable(SymbolCatalog.PublicDirective)).apply( Compound.nil, ( null), globals): ( env.lookupVariable(SymbolCatalog.PrivateDirective)).apply( Compound.nil, ( null), globals)): ( env.lookupVariable(SymbolCatalog.FriendDirective)).apply( Compound.nil, ( null), globals)).crossCons( ( env.lookupVariable(SymbolCatalog.VariableDirective)).apply( ( env.lookupVariable(SymbolCatalog.VarDirective)).apply( ( env.lookupVariable(SymbolCatalog.Name)).crossCons( Compound.nil), ( null), globals).crossCons( ( BuildCombinedResult( env, globals)).crossCons( Compound.nil)), ( null), globals).crossCons( Compound.nil)), ( null), globals).crossCons( Compound.nil), ( null), globals);
		}
		
		/// <summary>
		/// Chooses the declared type. If TypeName's head is a ConstructorControlArrayKeyword term
		/// with exactly one argument, that argument is bound as InnerType. The result is then
		/// ArrayDirective(DimensionValueDirective(ControlArrayDimension),
		/// ContructorControlArrayTypeKeyword(InnerType)), where ControlArrayDimension comes from
		/// env and not from this match. Any other TypeName gives ResArrowName(TypeName).
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildCombinedResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeNameHead = ( env.lookupVariable(SymbolCatalog.TypeName)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextmatch = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ((object) ( nextmatch= MatchSexpHead( typeNameHead, cframe, env, globals)) != (object) ( KStream.theEmptyStream)))
			{
				// Only the first frame of the match is used; from here on, the local env also
				// resolves InnerType.
				env= env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) ( nextmatch.getHead()));
				return ( env.lookupVariable(SymbolCatalog.ArrayDirective)).apply( ( env.lookupVariable(SymbolCatalog.DimensionValueDirective)).apply( ( env.lookupVariable(SymbolCatalog.ControlArrayDimension)).crossCons( Compound.nil), ( null), globals).crossCons( ( env.lookupVariable(SymbolCatalog.ContructorControlArrayTypeKeyword)).apply( ( env.lookupVariable(SymbolCatalog.InnerType)).crossCons( Compound.nil), ( null), globals).crossCons( Compound.nil)), ( null), globals);
			}
			nextmatch= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env= env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) ( nextmatch.getHead()));
			// No binding from the failed match is used; TypeName is read from the rule-0 frame
			// already in env.
			return ( env.lookupVariable(SymbolCatalog.ResArrowName)).apply( ( env.lookupVariable(SymbolCatalog.TypeName)).crossCons( Compound.nil), ( null), globals);
		}
		
		/// <summary>
		/// Accepts only a term that passes the functor check for ConstructorControlArrayKeyword,
		/// then passes its argument list on to BindHeadTerm.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSexpHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (object) ( exp= WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorControlArrayKeyword)) != ( null))
			{
				return BindHeadTerm( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals );
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindHeadTerm ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Rejects an empty argument list or one with more than one element, so exactly one
			// argument is required before it is bound as InnerType.
			if ( ( (object) ( exp) == (object) ( Compound.nil)) || ( (object) ( exp.cdr) != (object) ( Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InnerType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
			return cframe;
		}
		
		/// <summary>
		/// Tests whether Name's head is a string atom starting with UnderscoreChar, and answers
		/// Globals.TRUE or Globals.FALSE. Only whether the match stream is empty matters; the Name,
		/// UnderscoreSymbol and Index bindings it produces live in a local frame and are discarded,
		/// and env is not changed.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProbeFirstMatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nameHead = ( env.lookupVariable(SymbolCatalog.Name)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextmatch = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ((object) ( nextmatch= MatchStringAtom( nameHead, cframe, env, globals)) != (object) ( KStream.theEmptyStream)))
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// A value that is not a StringAtom, such as a symbol, fails here. A string is turned into
		/// a list of characters for MatchCharList.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchStringAtom ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( (exp) is StringAtom)
			{
				return MatchCharList( ( (( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object) exp).toCharList()), cframe, env, globals );
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchCharList ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Consumes the leading underscore; an empty string, or one starting with any other
			// character, fails here. The remaining characters serve as both the start and the
			// current end of the segment that MatchSegmentLoop grows.
			if ( ( (object) ( exp) == (object) ( Compound.nil)) || !( exp.car).equalp( SexpressionConstants.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			exp= exp.cdr;
			return MatchSegmentLoop( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Lazy segment search. Name is bound to the segment from iseg up to exp, which starts
		/// empty, and the rest of the pattern is tried on what follows. On the first success, it
		/// returns that result interleaved with a label-1 promise that restarts from exp.cdr,
		/// making Name one element longer, so further splits are produced only when requested. On
		/// failure, setEnd extends the same segment atom and the loop continues. At the end of the
		/// list, it tries the rest once with an empty remainder, so a Name of just "_" still
		/// matches.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentLoop ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_initial = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom res_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res_seg ));
			while ( ((object) ( exp) != (object) ( Compound.nil)))
			{
				if ( ((object) ( res= MatchSegmentTail( exp, cframe, env, globals)) != (object) ( KStream.theEmptyStream)))
				{
					// The frame is reset to its state before the Name binding before it is
					// captured in the promise, because the resumed call adds its own Name binding
					// for the longer segment.
					cframe= cframe_initial;
					return res.interleave(( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 1, new object[] {exp, iseg, cframe, env, globals})));
				}
				else 
				{
					exp= exp.cdr;
					res_seg.setEnd( exp);
				}
			}
			return MatchSegmentTail( exp, cframe, env, globals);
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchSegmentSequence( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scheme one level deeper: UnderscoreSymbol is bound to a growing segment, and the
		/// search resumes through label 0. For example, with Name "_ab" the list after the
		/// underscore is (a b). The first answer has Name and UnderscoreSymbol empty and Index
		/// bound to (a b). Forcing the label-0 promise gives UnderscoreSymbol (a) with Index (b).
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_initial = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom res_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.UnderscoreSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res_seg ));
			while ( ((object) ( exp) != (object) ( Compound.nil)))
			{
				if ( ((object) ( res= MatchSegmentRest( exp, cframe, env, globals)) != (object) ( KStream.theEmptyStream)))
				{
					cframe= cframe_initial;
					return res.interleave(( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, new object[] {exp, iseg, cframe, env, globals})));
				}
				else 
				{
					exp= exp.cdr;
					res_seg.setEnd( exp);
				}
			}
			return MatchSegmentRest( exp, cframe, env, globals);
		}
		
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindSegmentRemainder( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Index to the segment from exp to the end of the list, so it takes whatever Name
		/// and UnderscoreSymbol leave over. This step only adds a binding and has no condition.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentRemainder ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe= cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Index, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ( Compound.nil))) ));
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created with this closure. label selects the step, and state holds the values captured
		/// when the object was made. Labels 10, 8, 7 and 3 take the remaining list from state[0]
		/// and the frame from arg. Labels 5 and 2 bind the stored element, 6 filters a guard value,
		/// 1 and 0 resume a segment search, and 11, 9 and 4 run a builder.
		/// </summary>
		public override Flowable call(int label, Object[] state,  Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch(label)
			{
				case 11:
					// Adjoins the frame taken from arg's head to this closure's environment. The
					// result passes through the static InternalFunction.addjoinresult slot before
					// the builder reads it, and globals comes from state[0] as captured in apply.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) ( arg.getHead()));
					res= EvaluateLeadingRule( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[0]) );
					break;
				case 10:
					res= BindNineOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 9:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) ( arg.getHead()));
					res= EvaluateEightOperands( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[0]) );
					break;
				case 8:
					res= MatchThreeOperandRule( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 7:
					res= MatchFourOperandTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 6:
					// arg is one value from the guard stream. As in ResolveMatchResult's singleton
					// case, the candidate frame in state[0] is kept only for values that are not
					// Globals.FALSE.
					if( ((object) ( arg) != (object) ( Globals.FALSE)))
					{
						res= ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) state[0]);
					}
					else 
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					res= BindSegmentValue( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 4:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) ( arg.getHead()));
					res= EvaluateNineOperands( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[0]) );
					break;
				case 3:
					res= BindEightOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 2:
					res= BindSingleValue( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]) );
					break;
				case 1:
					// state[0] is the exp at which the earlier answer was found. Taking its cdr
					// lengthens the Name segment by one element, and state[2] is the frame from
					// before Name was bound.
					res= MatchSegmentLoop( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]).cdr, (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame ) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[4]) );
					break;
				case 0:
					// Same resumption for the UnderscoreSymbol segment; it lengthens that segment
					// by one from the point where the last answer was found.
					res= MatchSegmentSequence( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]).cdr, (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame ) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals ) state[4]) );
					break;
			}
			return res;
		}
		
		/// <summary>
		/// The globals parameter is accepted but not stored; only the environment (through the base
		/// class) and the rule number are kept.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
				this.closureid = cid;
		}

		/// <summary>
		/// Entry point. It runs the matcher that closureid selects on args. When exp is
		/// SymbolCatalog.Callxoperator, each match frame flows lazily through a flatmap
		/// continuation (labels 11, 9 and 4). For any other exp, only the first frame is adjoined
		/// and the builder runs at once. Rule 2 has no lazy branch and builds from the first frame
		/// in both cases.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,  Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch (closureid)
			{
				case 3:
					match= MatchLeadingBindings( args, env, globals);
					if ( (object) ( match) != (object) ( KStream.theEmptyStream))
					{
						if ( ((object) ( exp) != (object) ( SymbolCatalog.Callxoperator)))
						{
							res= EvaluateLeadingRule( env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) (match.getHead())), globals);
						}
						else 
						{
							res= ( match).flatmap( ( new GenericInternalFunction(this, 11, new object[] {globals})));
						}
					}
					break;
				case 2:
					match= BindTwelveOperands( args, env, globals);
					if ( (object) ( match) != (object) ( KStream.theEmptyStream))
					{
						res= ApplyWithTwelveBindings( env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) (match.getHead())), globals);
					}
					break;
				case 1:
					match= MatchTwoOperandRule( args, env, globals);
					if ( (object) ( match) != (object) ( KStream.theEmptyStream))
					{
						if ( ((object) ( exp) != (object) ( SymbolCatalog.Callxoperator)))
						{
							res= EvaluateEightOperands( env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) (match.getHead())), globals);
						}
						else 
						{
							res= ( match).flatmap( ( new GenericInternalFunction(this, 9, new object[] {globals})));
						}
					}
					break;
				case 0:
					match= MatchNamedPair( args, env, globals);
					if ( (object) ( match) != (object) ( KStream.theEmptyStream))
					{
						if ( ((object) ( exp) != (object) ( SymbolCatalog.Callxoperator)))
						{
							res= EvaluateNineOperands( env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)( object) (match.getHead())), globals);
						}
						else 
						{
							res= ( match).flatmap( ( new GenericInternalFunction(this, 4, new object[] {globals})));
						}
					}
					break;
			}

			// Shared handling when the matcher returns no match. With Callxoperator the answer is
			// the empty stream. A SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if ( (object) ( match) == (object) ( KStream.theEmptyStream))
			{
				if ( ((object) ( exp) == (object) ( SymbolCatalog.Callxoperator)))
				{
					res= KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom)
				{
					res= exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// Binds the same rule to another environment. null is passed for globals because the
		/// constructor does not use that argument.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new  RuleClosure( closureid, env, null);
		}
	}
}
