/*
 * Implements four procedures of a Lisp-style runtime as one closure type, chosen by closureid.
 * Procedure 0 splits a string at its last MarkerChar into InterfaceName and MemberName. It keeps
 * the split only if IsInterfaceImplementedByClass accepts it, then records it through
 * SetImplementingMethodsToPreprocess. Procedure 1 answers whether a class member is already
 * declared, or else whether enough interfaces in CurrentImplements contain it, using procedure 2
 * as the per-interface counting step. Procedure 3 returns its single argument. Each apply binds
 * arguments into a frame, adjoins it to the captured env and runs the body; deferred steps come
 * back through call with an integer label and a state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	/// <summary>
	/// closureid is fixed at construction and getcopy keeps it, so a copy bound to another
	/// environment runs the same procedure.
	/// </summary>
	[System.Serializable()]
	public class SpecialFormClosure3 : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, meaning a non-nil list whose cdr is nil; zero or several
		/// arguments give the empty stream, which apply treats as a failed match.
		/// </summary>
		public  Flowable BindSingleArgument ( Compound exp, Environment env, Globals globals )
		{
			Frame b_0 =  PairFrame.nil;
			if( !( ( exp== Compound.nil ) || ( exp.cdr!=Compound.nil ) ) )
			{
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.NameKeyword, (Flowable)exp.car ) );
				return b_0;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Procedure 3 therefore hands back its argument unchanged.
		/// </summary>
		public  Flowable ReturnArgument ( Environment env, Globals globals )
		{
			return env.lookupVariable(MigrationSymbols.NameKeyword);
		}
		
		public  Flowable BindThreeArguments ( Compound exp, Environment env, Globals globals )
		{
			Frame b_0 =  PairFrame.nil;
			// Requires exactly three arguments and binds them in order to ClassName, InterfaceName
			// and MemberName.
			if( (exp.Length()==3) )
			{
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car ) );
				exp = exp.cdr;
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)exp.car ) );
				exp = exp.cdr;
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.MemberName, (Flowable)exp.car ) );
				exp = exp.cdr;
				return b_0;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines ExistsDecl and a DeclsInInterfaces counter in env, optionally runs the counting
		/// pass, then returns ExistsDecl or, when that is FALSE, the counter test.
		/// </summary>
		public  Flowable EvaluateDefinition ( Environment env, Globals globals )
		{
			Environment myenv_0 = env;
			SymbolAtom vb_bound_identname_0 = MigrationSymbols.ExistsDecl;
			Flowable b_0;
			// Joins ClassName, MemberSeparator and MemberName with StringAppend, turns the text
			// into an expression with CompleteNameToExp, then asks GetTypeSymbol on
			// SymbolTableGlobal for its type. That type is compared with a fresh
			// UnresolvedTypeMarker; equality makes ExistsDecl FALSE, and any other head makes it
			// TRUE.
			if( ( env.lookupVariable(MigrationSymbols.IsEqual).apply( MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply( env.lookupVariable(MigrationSymbols.CompleteNameToExp).apply( env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.ClassName).crossCons(((Sexp)ClassSymbols.MemberSeparator).crossCons( env.lookupVariable(MigrationSymbols.MemberName).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons( env.lookupVariable(MigrationSymbols.UnresolvedTypeMarker).apply( Compound.nil, null, globals).crossCons( Compound.nil)), null, globals).getHead()!=Globals.FALSE ) )
			{
				b_0 =  Globals.FALSE;
			}
			else
			{
				b_0 = ( Globals.TRUE );
			}
			((Sexp)myenv_0.defineVariable(vb_bound_identname_0, (Flowable)b_0)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.DeclsInInterfaces, (Flowable)ClassSymbols.InitialDeclCount)).forceAllSolutions();
			// c_0 is the negation of ExistsDecl. In the statement after it, the map runs only when
			// ExistsDecl is FALSE and SegmentLength of CurrentImplements is greater than
			// DeclCountStep; otherwise the statement yields a constant. forceAllSolutions runs the
			// map now, so DeclsInInterfaces holds its final count before it is read.
			Flowable c_0;
			if( (env.lookupVariable(MigrationSymbols.ExistsDecl)).getHead()!=Globals.FALSE )
			{
				c_0 =  Globals.FALSE;
			}
			else
			{
				c_0 = ( Globals.TRUE );
			}
			( ( ( c_0).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(MigrationSymbols.GreaterThanOperator).apply( env.lookupVariable(MigrationSymbols.SegmentLength).apply( env.lookupVariable(MigrationSymbols.CurrentImplements).crossCons( Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.DeclCountStep).crossCons( Compound.nil)), null, globals)).getHead()==Globals.FALSE?Globals.TRUE:env.lookupVariable(MigrationSymbols.MapSegment).apply( new SpecialFormClosure3(2, env, globals).crossCons( env.lookupVariable(MigrationSymbols.CurrentImplements).crossCons( Compound.nil)), null, globals) ).forceAllSolutions();
			// Label 7 resumes in ApplyIfTrue, giving a short-circuit OR: a non-FALSE ExistsDecl is
			// returned directly, and FALSE falls through to the DeclsInInterfaces comparison.
			return (env.lookupVariable(MigrationSymbols.ExistsDecl)).flatmap(new GenericInternalFunction(this, 7, env, globals));
		}
		
		/// <summary>
		/// A symbolic, non-constant value cannot be branched on, so it raises an error instead of
		/// guessing.
		/// </summary>
		public  Flowable ApplyIfTrue ( Sexp arg, Environment env, Globals globals )
		{
			if( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant" );
			}
			if( (arg==Globals.FALSE) )
			{
				// Label 6 passes the comparison result through SelectFalseBranch, which applies
				// the same constant check.
				return (env.lookupVariable(MigrationSymbols.GreaterThanOperator).apply( env.lookupVariable(MigrationSymbols.DeclsInInterfaces).crossCons(((Sexp)ClassSymbols.DeclCountStep).crossCons( Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 6, env, globals));
			}
			return arg;
		}
		
		/// <summary>
		/// For constants this returns FALSE for FALSE and the value itself otherwise; its real
		/// effect is rejecting symbolic results.
		/// </summary>
		public  Flowable SelectFalseBranch ( Sexp arg, Environment env, Globals globals )
		{
			if( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant" );
			}
			if( (arg==Globals.FALSE) )
			{
				return  Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Procedure 2 receives one element of CurrentImplements and binds it to InterfaceKeyword;
		/// any other argument count fails the match.
		/// </summary>
		public  Flowable BindOneSymbol ( Compound exp, Environment env, Globals globals )
		{
			Frame b_0 =  PairFrame.nil;
			if( !( ( exp== Compound.nil ) || ( exp.cdr!=Compound.nil ) ) )
			{
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.InterfaceKeyword, (Flowable)exp.car ) );
				return b_0;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Stores the resolved interface name as InterName. If ContainsFunInInterfaceInfo reports
		/// the member absent, it returns TRUE without counting.
		/// </summary>
		public  Flowable ProcessAssignment ( Environment env, Globals globals )
		{
			((Sexp)env.defineVariable(MigrationSymbols.InterName, ResolveFrame(env, globals))).forceAllSolutions();
			if( (env.lookupVariable(MigrationSymbols.ContainsFunInInterfaceInfo).apply( env.lookupVariable(MigrationSymbols.InterName).crossCons( env.lookupVariable(MigrationSymbols.MemberName).crossCons( Compound.nil)), null, globals)).getHead()==Globals.FALSE )
			{
				return Globals.TRUE;
			}
			// Adds DeclCountStep to DeclsInInterfaces, the counter EvaluateDefinition defined in
			// the captured environment and compares afterwards.
			return env.setVariable(MigrationSymbols.DeclsInInterfaces, env.lookupVariable(MigrationSymbols.PlusOperator).apply( env.lookupVariable(MigrationSymbols.DeclsInInterfaces).crossCons(((Sexp)ClassSymbols.DeclCountStep).crossCons( Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Tries two shapes of the interface entry in order. A TypeMarker form with one operand
		/// yields that operand; a TypeDotMarker form with two operands yields IdName applied to the
		/// second. Anything else yields DefaultInterfaceName, and only the first frame of a match
		/// is used.
		/// </summary>
		public  Flowable ResolveFrame ( Environment env, Globals globals )
		{
			Sexp exp_0 = env.lookupVariable(MigrationSymbols.InterfaceKeyword).getHead();
			Flowable b_res_0 = null;
			Frame cframe_0 =  PairFrame.nil;
			if( (b_res_0 = MatchPrimaryPattern(exp_0, cframe_0, env, globals)) != KStream.theEmptyStream )
			{
				// Adjoining the match frame is what makes NMarker visible to the lookup on the
				// next line.
				env = env.adjoin((Frame)b_res_0.getHead());
				return env.lookupVariable(MigrationSymbols.NMarker);
			}
			else if( (b_res_0 = MatchAlternativePattern(exp_0, cframe_0, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)b_res_0.getHead());
				return MUtils.the_sexecuting(MigrationSymbols.IdName, env.lookupVariable(MigrationSymbols.IdMarker));
			}
			else
			{
				b_res_0 =  PairFrame.nil;
				return ClassSymbols.DefaultInterfaceName;
			}
		}
		
		public  Flowable MatchAlternativePattern ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by TypeDotMarker;
			// otherwise the cdr of the result holds the operands.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.TypeDotMarker)) != null )
			{
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindTwoArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Needs exactly two operands: the first binds LeftExp and the second binds IdMarker,
			// which ResolveFrame reads.
			if( (exp.Length()==2) )
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.LeftExp, (Flowable)exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IdMarker, (Flowable)exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchPrimaryPattern ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.TypeMarker)) != null )
			{
				return BindRestOfList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindRestOfList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Same single-element test as the argument binders; the one operand becomes NMarker.
			if( !( ( exp== Compound.nil ) || ( exp.cdr!=Compound.nil ) ) )
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NMarker, (Flowable)exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Procedure 0 binds its one argument to NameKeyword, just as procedure 3 does.
		/// </summary>
		public  Flowable BindSingleSymbol ( Compound exp, Environment env, Globals globals )
		{
			Frame b_0 =  PairFrame.nil;
			if( !( ( exp== Compound.nil ) || ( exp.cdr!=Compound.nil ) ) )
			{
				b_0 = b_0.addBinding(new Binding(MigrationSymbols.NameKeyword, (Flowable)exp.car ) );
				return b_0;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable EvaluateBody ( Environment env, Globals globals )
		{
			return EvaluateBodyFrame(env, globals);
		}
		
		/// <summary>
		/// A non-string argument, or one with no acceptable split, gives FALSE. Otherwise the first
		/// split surviving the label 5 filter is adjoined and recorded.
		/// </summary>
		public  Flowable EvaluateBodyFrame ( Environment env, Globals globals )
		{
			Sexp exp_0 = env.lookupVariable(MigrationSymbols.NameKeyword).getHead();
			Flowable b_res_0 = null;
			Frame cframe_0 =  PairFrame.nil;
			if( (b_res_0 = (DispatchExpression(exp_0, cframe_0, env, globals)).flatmap(new GenericInternalFunction(this, 5, env, globals))) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)b_res_0.getHead());
				return ExecuteAssertions(env, globals);
			}
			else
			{
				b_res_0 =  PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public  Flowable ExecuteAssertions ( Environment env, Globals globals )
		{
			// Builds a Bag of CurrentModuleNameGlobal and the full interface name from the
			// InterfaceName and MemberName characters, then makes a Segment of it with the current
			// ImplementingMethodsToPreprocess elements and passes that to
			// SetImplementingMethodsToPreprocess. Its result is discarded, so TRUE is always
			// returned.
			env.lookupVariable(MigrationSymbols.SetImplementingMethodsToPreprocess).apply( env.lookupVariable(MigrationSymbols.Segment).apply( env.lookupVariable(MigrationSymbols.Bag).apply( env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons( env.lookupVariable(MigrationSymbols.GetFullInterfaceName).apply( env.lookupVariable(MigrationSymbols.StringKeyword).apply( env.lookupVariable(MigrationSymbols.InterfaceName).crossAppend( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons( env.lookupVariable(MigrationSymbols.StringKeyword).apply( env.lookupVariable(MigrationSymbols.MemberName).crossAppend( Compound.nil), null, globals).crossCons( Compound.nil))), null, globals).crossCons( env.lookupVariable(MigrationSymbols.ImplementingMethodsToPreprocess).crossAppend( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals).forceAllSolutions();
			return Globals.TRUE;
		}
		
		public  Flowable BuildAppendList ( Environment env, Globals globals )
		{
			// The label 5 filter asks this predicate about each candidate split; a FALSE answer
			// discards that frame.
			return env.lookupVariable(MigrationSymbols.IsInterfaceImplementedByClass).apply( env.lookupVariable(MigrationSymbols.StringKeyword).apply( env.lookupVariable(MigrationSymbols.InterfaceName).crossAppend( Compound.nil), null, globals).crossCons( Compound.nil), null, globals);
		}
		
		public  Flowable DispatchExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return DispatchStringAtom(exp, cframe, env, globals);
		}
		
		public  Flowable DispatchStringAtom ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Only a StringAtom is matched, through its character list; any other expression gives
			// the empty stream.
			if( (exp is StringAtom?true:false) )
			{
				return ExpandCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable ExpandCharList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// The same list is passed as both the start and the current position, so InterfaceName
			// starts as an empty segment.
			return ExpandSegment(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// Grows InterfaceName one character at a time, trying SkipLeadingSeparator before
		/// consuming each character. Because ExpandSequence rejects a MemberName containing
		/// MarkerChar, only the split at the last MarkerChar yields a frame. For characters a, M,
		/// b, M, c, with M as MarkerChar, the first M leaves b M c and fails. The second gives
		/// InterfaceName a M b and MemberName c.
		/// </summary>
		public  Flowable ExpandSegment ( Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals )
		{
			Flowable b_0 = null;
			Frame b_cframe_0 = cframe;
			Flowable cframe_0 = cframe;
			SegmentAtom iseglist_0 =  new SegmentAtom(iseg, exp);
			// The frame holds iseglist_0 itself, so setEnd later in the loop lengthens the bound
			// segment in place.
			b_cframe_0 = b_cframe_0.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)iseglist_0));
			while( exp != Compound.nil )
			{
				if( (b_0 = SkipLeadingSeparator(exp, b_cframe_0, env, globals)) != KStream.theEmptyStream ){
					// Returns this split at once and interleaves a promise, label 2, that resumes
					// past this character with a longer segment.
					return b_0.interleave(new GenericPromise(this, 2, exp, iseg, cframe, env, globals));
				}
				// PassThroughFrame returns the frame unchanged, so every character is accepted
				// into the segment.
				if( (cframe_0 = PassThroughFrame(exp.car, (Frame)cframe_0, env, globals)) != KStream.theEmptyStream ){
					exp = exp.cdr;
					if( cframe_0.isSingletonStream() ){
						cframe_0 = (Frame)cframe_0.getHead();
					}
					else{
						return cframe_0.flatmap(new GenericInternalFunction(this, 3, exp, iseg, globals));}
				}
				else{
					return KStream.theEmptyStream;}
				iseglist_0.setEnd(exp);
			}
			// Here exp is nil, and SkipLeadingSeparator fails on nil, so a string without
			// MarkerChar gives no frame.
			return SkipLeadingSeparator(exp, b_cframe_0, env, globals);
		}
		
		public  Flowable PassThroughFrame ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return cframe;
		}
		
		public  Flowable SkipLeadingSeparator ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Succeeds only when the next character is MarkerChar; it drops that character and
			// matches the remainder as MemberName.
			if( !( ( exp== Compound.nil ) || !(exp.car.equalp(((Sexp)ClassSymbols.MarkerChar))) ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds MemberName to a segment that each accepted character extends. A MarkerChar ends
		/// the match through CheckEndOfList on a non-nil list, which fails. An empty remainder
		/// gives an empty MemberName.
		/// </summary>
		public  Flowable ExpandSequence ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Flowable b_0 = null;
			Frame b_cframe_0 = cframe;
			SegmentAtom iseglist_0 =  new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.MemberName, (Flowable)iseglist_0));
			while( exp != Compound.nil )
			{
				if( (b_0 = MatchOptionalFrame(exp.car, b_cframe_0, env, globals)) != KStream.theEmptyStream ){
					exp = exp.cdr;
					if( b_0.isSingletonStream() ){
						b_cframe_0 = (Frame)b_0.getHead();
					}
					else{
						return b_0.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));}
				}
				else{
					return CheckEndOfList(exp, cframe, env, globals);}
				iseglist_0.setEnd(exp);
			}
			return CheckEndOfList(exp, cframe, env, globals);
		}
		
		public  Flowable MatchOptionalFrame ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Inverts MatchEndMarker: any character except MarkerChar keeps the frame.
			if( !(MatchEndMarker(exp, cframe, env, globals) == KStream.theEmptyStream) ){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable CheckEndOfList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Succeeds only when the whole list has been consumed.
			if( ( exp== Compound.nil ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable MatchEndMarker ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if( !(exp.equalp(((Sexp)ClassSymbols.MarkerChar))) ){
				return KStream.theEmptyStream;}
			return cframe;
		}
		
		/// <summary>
		/// Resumes deferred work. The layout of state depends on the label and follows the values
		/// given after the label to GenericInternalFunction or GenericPromise.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retExp = null;
			switch (label) {
				case 7:
					retExp = ApplyIfTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 6:
					retExp = SelectFalseBranch(arg, (Environment)state[0], (Globals)state[1]);
					break;
				// arg is a candidate frame from the string split, and the guard runs with that
				// frame adjoined.
				case 5:
					Flowable b_arg_0 = null;
					b_arg_0 = BuildAppendList(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if( b_arg_0 == KStream.theEmptyStream ){
						retExp = KStream.theEmptyStream;
					}
					else{
						if( b_arg_0.isSingletonStream() ){
							// A single result is compared as a stream with FALSE itself; any other
							// single value keeps the frame.
							if( b_arg_0 == Globals.FALSE ){
								retExp = KStream.theEmptyStream;
							}
							else{
								return arg;
							}
						}
						else{
							// For several results, label 4 yields the frame once for each
							// non-FALSE result.
							return  b_arg_0.flatmap(new GenericInternalFunction(this, 4, arg));}
						}
					break;
				case 4:
					if( (Flowable)arg == Globals.FALSE ){
						return KStream.theEmptyStream;
					}
					else{
						// state[0] is the frame captured by label 5.
						retExp = (Flowable)state[0];}
					break;
				case 3:
					// No environment is stored for this label, so the closure's own env field is
					// used.
					retExp = ExpandSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 2:
					// state holds exp, iseg, the frame from before InterfaceName was bound, env
					// and globals. It consumes exp.car and restarts ExpandSegment on the cdr with
					// a new segment one character longer.
					Flowable cframe_0 = PassThroughFrame(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					retExp = cframe_0.flatmap(new GenericInternalFunction(this, 1, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
					break;
				case 1:
					retExp = ExpandSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 0:
					// state holds the remaining list, the segment start, env and globals; matching
					// continues with arg as the frame.
					retExp = ExpandSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return retExp;
		}
		/// <summary>
		/// Chooses the procedure apply runs and is copied by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, so getcopy can pass null.
		/// </summary>
		public SpecialFormClosure3( int cid, Environment env,Globals globals):base(env){			
			closureid=cid; }
		/// <summary>
		/// Each case binds the arguments and runs the body only when binding succeeded.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals){
			Flowable retExp = null;
			Flowable result=null;
			switch (closureid) {
				case 2:
					result=BindOneSymbol(args, env, globals);
					if(result!=KStream.theEmptyStream){
						retExp=ProcessAssignment((env.adjoin((Frame)result.getHead())),globals);
					}
					break;
				case 3:
					result=BindSingleArgument(args, env, globals);
					if(result!=KStream.theEmptyStream){
						retExp=ReturnArgument((env.adjoin((Frame)result.getHead())),globals);
					}
					break;
				case 1:
					result=BindThreeArguments(args, env, globals);
					if(result!=KStream.theEmptyStream){
						retExp=EvaluateDefinition((env.adjoin((Frame)result.getHead())),globals);
					}
					break;
				case 0:
					result=BindSingleSymbol(args, env, globals);
					if(result!=KStream.theEmptyStream){
						retExp=EvaluateBody((env.adjoin((Frame)result.getHead())),globals);
					}
					break;
				
			}	
			
			// A failed binding gives the empty stream when exp is CallXOperator, returns exp when
			// it is any other symbol, and otherwise throws OutOfTheLanguageException. A closureid
			// outside 0 to 3 matches no case, so null is returned.
			if(result==KStream.theEmptyStream){
				if(exp==MigrationSymbols.CallXOperator){
					retExp=KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					return exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}        
			return retExp;        
		}			
		public override ClosureAtom getcopy (Environment env){
			return new SpecialFormClosure3(closureid,env,null);
		}
	}
}
