/*
 * Maps one alignment argument to a horizontal alignment keyword by pattern matching. A binder
 * accepts exactly one argument and binds it under AlignSymbol. ApplyAlignBody reads that binding
 * and tries the left, right and center matchers in turn; each matcher checks a literal value and
 * interleaves a deferred alternative. The first match wraps its HorizontalAlignment constant with
 * IdKeyword and MarkConstant. If nothing matches, the argument is tested as a constant or enum
 * member, and an integer value is mapped through GetColumnHeaderAlignment; otherwise ArrowRes is
 * applied to the original argument.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{ 
	[Serializable()]
	public partial class  AmbSpecialForm : ClosureAtom
	{ 
		/// <summary>
		/// Succeeds only on a one-element argument list, returning a frame that binds AlignSymbol
		/// to that element. For example, (x) binds x, while () and (x y) both yield the empty
		/// stream.
		/// </summary>
		public Flowable BindAlignArgument(Compound exp, Environment env, Globals globals)			{ 
			Frame frame = PairFrame.nil; 
			if(!(((object) exp == (object) Compound.nil) || !(exp.cdr == Compound.nil))){ 
				frame = frame.addBinding(new Binding(RuleSymbols.AlignSymbol, (Flowable)exp.car)); 
				return frame; 
			}; 
			return KStream.theEmptyStream; 
		} 

		public Flowable ApplyAlign(Environment env, Globals globals)			{ 
			return ApplyAlignBody(env, globals); 
		} 

		public Flowable ApplyAlignBody(Environment env, Globals globals)			{ 
			// Only the first value bound to AlignSymbol is examined; the binder must have run
			// first, or the lookup has nothing to find.
			Sexp exp = env.lookupVariable(RuleSymbols.AlignSymbol).getHead(); 

			Flowable temp;
			// Every matcher gets this empty frame. On success a matcher returns the frame
			// unchanged, so adjoining it adds no bindings.
			Frame newframe = PairFrame.nil;
			
			// Order decides the result: left is tried first, then right, then center, and the
			// first non-empty stream wins.
			if(!((temp = this.MatchLeftAlignment( exp, newframe,  env,  globals)) == KStream.theEmptyStream )){
				env = env.adjoin((Frame) temp.getHead());

				// The one-element Compound holding HorizontalAlignmentLeft is built on first use
				// and cached in a static VbConstantMappings field for later calls. IdKeyword is
				// applied to it, and MarkConstant receives that result wrapped in a one-element
				// list.
				return (env.lookupVariable(RuleSymbols.MarkConstantSymbol) .apply( (env.lookupVariable(RuleSymbols.IdKeywordSymbol) .apply( VbConstantMappings.CompoundRule183 ?? (VbConstantMappings.CompoundRule183 = new Compound((Sexp) VbConstantMappings.HorizontalAlignmentLeft, (Compound) Compound.nil)), (Flowable) null,  globals)).crossCons((Flowable) Compound.nil), (Flowable) null,  globals));
			} else if(!((temp = this.MatchRightAlignment( exp, newframe,  env,  globals)) == KStream.theEmptyStream )){
				env = env.adjoin((Frame) temp.getHead());

				// Same shape as the left branch, using the cached Compound for
				// HorizontalAlignmentRight.
				return (env.lookupVariable(RuleSymbols.MarkConstantSymbol) .apply( (env.lookupVariable(RuleSymbols.IdKeywordSymbol) .apply( VbConstantMappings.CompoundRule182 ?? (VbConstantMappings.CompoundRule182 = new Compound((Sexp) VbConstantMappings.HorizontalAlignmentRight, (Compound) Compound.nil)), (Flowable) null,  globals)).crossCons((Flowable) Compound.nil), (Flowable) null,  globals));
			} else if(!((temp = this.MatchCenterAlignment( exp, newframe,  env,  globals)) == KStream.theEmptyStream )){
				env = env.adjoin((Frame) temp.getHead());

				// Same shape again, using the cached Compound for HorizontalAlignmentCenter.
				return (env.lookupVariable(RuleSymbols.MarkConstantSymbol) .apply( (env.lookupVariable(RuleSymbols.IdKeywordSymbol) .apply( VbConstantMappings.CompoundRule181 ?? (VbConstantMappings.CompoundRule181 = new Compound((Sexp) VbConstantMappings.HorizontalAlignmentCenter, (Compound) Compound.nil)), (Flowable) null,  globals)).crossCons((Flowable) Compound.nil), (Flowable) null,  globals));
			} else { 
				// No literal or alternative pattern matched, so resolution falls back to treating
				// the argument as a constant expression.
				newframe = PairFrame.nil;
				env = env.adjoin((Frame) newframe.getHead());
				return this.ApplyConstantCondition(env, globals);
			};

		} 

		public Flowable ApplyConstantCondition(Environment env, Globals globals)			{ 
			((Sexp) env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))).forceAllSolutions();; 
			((Sexp) env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))).forceAllSolutions();; 
			// The constant predicate goes through internal function 36, and only its first result
			// is compared with FALSE. FALSE applies ArrowRes to the argument; anything else
			// continues to ApplyConstantValue.
			return (((env.lookupVariable(RuleSymbols.ConstPredicateSymbol) .flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, env, globals)).getHead() == Globals.FALSE))?((env.lookupVariable(RuleSymbols.ArrowResSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))):(this.ApplyConstantValue( env,  globals))); 
		} 

		/// <summary>
		/// A symbolic result raises UnknownErrorException. FALSE falls through to the enum
		/// predicate via internal function 35, and any other value is returned as it is.
		/// </summary>
		public Flowable EvaluateConstOrEnum(Sexp arg, Environment env, Globals globals)			{ 
			if(!!arg.symbolicP()){ 
				throw new UnknownErrorException("Condition not reducible to constant")			 ; 
			}; 
			if(((object) arg == (object) Globals.FALSE)){ 
				return (env.lookupVariable(RuleSymbols.EnumPredicateSymbol) .flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, env, globals))); 
			}; 
			return arg; 
		} 

		/// <summary>
		/// Like EvaluateConstOrEnum, except that FALSE is returned directly instead of consulting
		/// another predicate.
		/// </summary>
		public Flowable EvaluateEnumCondition(Sexp arg, Environment env, Globals globals)			{ 
			if(!!arg.symbolicP()){ 
				throw new UnknownErrorException("Condition not reducible to constant")			 ; 
			}; 
			if(((object) arg == (object) Globals.FALSE)){ 
				return Globals.FALSE; 
			}; 
			return arg; 
		} 

		public Flowable ApplyConstantValue(Environment env, Globals globals)			{ 
			((Sexp) env.defineVariable(RuleSymbols.ConstValueSymbol, ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol) .getHead() == Globals.FALSE))?((env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))):((env.lookupVariable(RuleSymbols.GetConstValueSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))))).forceAllSolutions();; 
			// A non-integer ConstValue makes ArrowRes apply to the original argument. An integer
			// goes to GetColumnHeaderAlignment, so a numeric constant is translated by that lookup
			// instead of by the literal matchers.
			return (((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol) .apply(  env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals)).getHead() == Globals.FALSE))?((env.lookupVariable(RuleSymbols.ArrowResSymbol) .apply(  env.lookupVariable(RuleSymbols.AlignSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))):((env.lookupVariable(RuleSymbols.GetColumnHeaderAlignmentSymbol) .apply(  env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable) Compound.nil), (Flowable) null,  globals))); 
		} 

		/// <summary>
		/// Combines the literal TwoValue test with a promise (index 34) over the same expression
		/// and frame. The promise is created here but only forced when the interleaved stream is
		/// read past the direct match.
		/// </summary>
		public Flowable MatchCenterAlignment(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			Frame framecopy = cframe;

			Flowable one = null;
			
			one = this.MatchTwoValue(exp, cframe,  env,  globals);
			
			return one.interleave(new GenericPromise(this, 34, exp, framecopy, env, globals))  ;

		} 

		public Flowable MatchCenterColumnAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			return this.MatchIdFunctorCenter( exp, cframe,  env,  globals); 
		} 

		/// <summary>
		/// Uses equalp, structural equality, and signals success by returning the incoming frame.
		/// </summary>
		public Flowable MatchTwoValue(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(exp.equalp(VbConstantMappings.TwoValue))){ 
				return KStream.theEmptyStream; 
			}; 

			return cframe; 
		} 

		/// <summary>
		/// Succeeds only when the expression is an Id call. Its argument list, the cdr, is passed
		/// on to the column check.
		/// </summary>
		public Flowable MatchIdFunctorCenter(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null){ 
				return this.MatchCenterColumnArgument( ((Compound)exp).cdr, cframe,  env,  globals); 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Accepts only a one-element argument list whose single element equals LvwColumnCenter.
		/// Nil, extra arguments or any other constant yield the empty stream.
		/// </summary>
		public Flowable MatchCenterColumnArgument(Compound exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(((object) exp == (object) Compound.nil) || 
 (exp.cdr != Compound.nil) || 
 !exp.car.equalp(VbConstantMappings.LvwColumnCenter))){ 

				return cframe; 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Right-alignment counterpart of MatchCenterAlignment: tests OneValue and interleaves
		/// promise 33.
		/// </summary>
		public Flowable MatchRightAlignment(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			Frame framecopy = cframe;

			Flowable one = null;
			
			one = this.MatchOneValue(exp, cframe,  env,  globals);
			
			return one.interleave(new GenericPromise(this, 33, exp, framecopy, env, globals))  ;

		} 

		public Flowable MatchRightColumnAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			return this.MatchIdFunctorRight( exp, cframe,  env,  globals); 
		} 

		public Flowable MatchOneValue(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(exp.equalp(VbConstantMappings.OneValue))){ 
				return KStream.theEmptyStream; 
			}; 

			return cframe; 
		} 

		public Flowable MatchIdFunctorRight(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null){ 
				return this.MatchRightColumnArgument( ((Compound)exp).cdr, cframe,  env,  globals); 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Same one-element rule as the center check, against LvwColumnRight.
		/// </summary>
		public Flowable MatchRightColumnArgument(Compound exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(((object) exp == (object) Compound.nil) || 
 (exp.cdr != Compound.nil) || 
 !exp.car.equalp(VbConstantMappings.LvwColumnRight))){ 

				return cframe; 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Left-alignment counterpart: tests ZeroValue and interleaves promise 32.
		/// </summary>
		public Flowable MatchLeftAlignment(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			Frame framecopy = cframe;

			Flowable one = null;
			
			one = this.MatchZeroValue(exp, cframe,  env,  globals);
			
			return one.interleave(new GenericPromise(this, 32, exp, framecopy, env, globals))  ;

		} 

		public Flowable MatchLeftColumnAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			return this.MatchIdFunctorLeft( exp, cframe,  env,  globals); 
		} 

		public Flowable MatchZeroValue(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(exp.equalp(VbConstantMappings.ZeroValue))){ 
				return KStream.theEmptyStream; 
			}; 

			return cframe; 
		} 

		public Flowable MatchIdFunctorLeft(Sexp exp, Frame cframe, Environment env, Globals globals)			{ 
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null){ 
				return this.MatchLeftColumnArgument( ((Compound)exp).cdr, cframe,  env,  globals); 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Same one-element rule, against LvwColumnLeft.
		/// </summary>
		public Flowable MatchLeftColumnArgument(Compound exp, Frame cframe, Environment env, Globals globals)			{ 
			if(!(((object) exp == (object) Compound.nil) || 
 (exp.cdr != Compound.nil) || 
 !exp.car.equalp(VbConstantMappings.LvwColumnLeft))){ 

				return cframe; 
			}; 
			return KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Same single-argument rule as BindAlignArgument, but the tail is compared with
		/// Compound.nil by reference through object casts.
		/// </summary>
		public Flowable BindAlignArgumentAlternate(Compound exp, Environment env, Globals globals)			{ 
			Frame frame = PairFrame.nil; 
			if(!(((object) exp == (object) Compound.nil) || 
 !((object) exp.cdr == (object) Compound.nil))){ 
				frame = frame.addBinding(new Binding(RuleSymbols.AlignSymbol, (Flowable)exp.car)); 
				return frame; 
			}; 
			return KStream.theEmptyStream; 
		} 

		public Flowable ApplyAlternate(Environment env, Globals globals)			{ 
			return m59404(env, globals); 
		} 

	} 


} 
