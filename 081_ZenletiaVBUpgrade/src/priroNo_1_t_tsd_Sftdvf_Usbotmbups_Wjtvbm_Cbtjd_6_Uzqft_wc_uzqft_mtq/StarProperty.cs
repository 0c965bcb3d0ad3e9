/*
 * Defines four matcher properties that each test an s-expression against fixed functor shapes and
 * return a stream of binding frames, or the empty stream when nothing matches. Each starts from
 * the empty frame in smatch, and each constructor registers the instance in its environment under
 * a type symbol. The two segment properties try two shapes: a one-argument shape is matched at
 * once, and a segment shape is wrapped in a promise and interleaved with the first result. The
 * promise calls back into call with label 0 and a four-slot state array. The other two properties
 * accept only a bare functor with no arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Matches either a StringKeyword form with one argument that is not OneAtom, or a
	/// FixStringKeyword form whose arguments are bound as a segment to SizeOpt.
	/// </summary>
	[Serializable]
	public class StarProperty : Property
	{
		
		/// <summary>
		/// The result interleaves the StringKeyword alternative's results with the deferred
		/// FixStringKeyword alternative, so either shape can succeed for the same input.
		/// </summary>
		public  Flowable MatchInterleaved( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			Frame savedFrame;
			Flowable resf = null;
			// The promise captures this frame so the deferred alternative starts from the caller's
			// bindings rather than from any frame built by the first alternative.
			savedFrame = cframe;
			resf = MatchLeadingFunctor(exp,cframe,env,globals);
			{
					// The state order (exp, frame, env, globals) must match the casts in call,
					// case 0; the deferred branch runs only when the interleaved stream is pulled
					// that far.
					return resf.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,
					                                                    0,
					                                                    new object[] {exp, savedFrame, env, globals}));
			}
		}
		
		public  Flowable MatchEntry( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Succeeds whenever the functor check passes, whatever the argument count; the frame gains
		/// one SizeOpt binding.
		/// </summary>
		public  Flowable MatchTail( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			// A non-null result from the check is the expression as a compound, so taking its cdr
			// after the cast yields the argument list.
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FixStringKeyword))!=null))
			{

				return MatchCompoundTail(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchCompoundTail( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The iseg parameter is not read; the bound segment spans the whole argument list up to
		/// nil. For example, (FixStringKeyword a b) binds SizeOpt to the segment (a b).
		/// </summary>
		public  Flowable BindSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SizeOpt,(Flowable) new SegmentAtom(exp,Compound.nil)));
		}
		
		public  Flowable MatchLeadingFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.StringKeyword))!=null))
			{

				return MatchSingleElement(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Requires exactly one argument: a nil list fails, and so does a list whose cdr is not
		/// nil.
		/// </summary>
		public  Flowable MatchSingleElement( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( ( !System.Object.ReferenceEquals( exp,Compound.nil))&&( System.Object.ReferenceEquals(exp.cdr,Compound.nil)) )
			{

				// Works as a negation: a MatchLiteral success turns into failure here. For
				// example, (StringKeyword OneAtom) yields the empty stream, while (StringKeyword
				// x), where x is not equalp to OneAtom, returns the unchanged frame.
				if ( !  System.Object.ReferenceEquals(MatchLiteral(exp.car,cframe,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{

					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				return  cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Compares with equalp, not by reference, and returns the incoming frame on success
		/// without adding bindings.
		/// </summary>
		public  Flowable MatchLiteral( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (!exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.OneAtom)) )
			{

				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// The GenericPromise in MatchInterleaved calls this entry point with label 0; any other
		/// label yields null rather than a stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable returnStream = null;
			switch(label)
			{
				case 0:
						returnStream = MatchEntry((Sexp) state[0],
						                (Frame) state[1],
						                (Environment) state[2],
						                (Globals) state[3]);  
				break;
				default:
				{

				}
				break;
			}
			return returnStream;
		}
		
		/// <summary>
		/// Construction has a side effect: the instance is stored in the given environment, so
		/// building it is enough to make it findable under VbToFixlenStringType.
		/// </summary>
		public StarProperty(Environment e, Globals g)
		{

			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbToFixlenStringType;
			this.env.defineVariable(SymbolCatalog.VbToFixlenStringType,(Flowable) this);
		}
		
		/// <summary>
		/// The env and globals passed in here are used for matching, not the fields set in the
		/// constructor.
		/// </summary>
		public  override Flowable smatch(Sexp exp,Environment env, Globals globals)
		{
			Flowable returnStream = null;
			Frame cframe = PairFrame.nil;
			returnStream = MatchInterleaved((Sexp)exp,(Frame)cframe,(Environment)env,(Globals)globals);
			return returnStream;
		}
	}
	
	/// <summary>
	/// Mirrors StarProperty step for step but uses AmpString for the one-argument shape and
	/// AmpFixString for the segment shape.
	/// </summary>
	[Serializable]
	public class PlusProperty : Property
	{
		
		public  Flowable MatchInterleavedPlus( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			Frame savedFrame;
			Flowable resf = null;
			savedFrame = cframe;
			resf = MatchPlusFunctor(exp,cframe,env,globals);
			{
					// The captured state is consumed by this class's call, which routes label 0 to
					// MatchPlusEntry.
					return resf.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,
					                                                    0,
					                                                    new object[] {exp, savedFrame, env, globals}));
			}
		}
		
		public  Flowable MatchPlusEntry( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchPlusTail(exp,cframe,env,globals);
		}
		
		public  Flowable MatchPlusTail( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpFixString))!=null))
			{

				return MatchPlusCompound(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchPlusCompound( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return BindPlusSegment(exp,exp,cframe,env,globals);
		}
		
		public  Flowable BindPlusSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SizeOpt,(Flowable) new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// A single AmpString argument succeeds only when it is not equalp to OneAtom, because
		/// MatchPlusElement inverts MatchPlusLiteral.
		/// </summary>
		public  Flowable MatchPlusFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpString))!=null))
			{

				return MatchPlusElement(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchPlusElement( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			// An empty argument list or more than one argument fails before the literal is
			// compared.
			if ( ( !System.Object.ReferenceEquals( exp,Compound.nil))&&( System.Object.ReferenceEquals(exp.cdr,Compound.nil)) )
			{

				if ( !  System.Object.ReferenceEquals(MatchPlusLiteral(exp.car,cframe,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{

					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				return  cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchPlusLiteral( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (!exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.OneAtom)) )
			{

				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Label 0 is the only label that produces a stream; any other value returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable returnStream = null;
			switch(label)
			{
				case 0:
						returnStream = MatchPlusEntry((Sexp) state[0],
						                (Frame) state[1],
						                (Environment) state[2],
						                (Globals) state[3]);  
				break;
				default:
				{

				}
				break;
			}
			return returnStream;
		}
		
		public PlusProperty(Environment e, Globals g)
		{

			this.env = e;
			this.globals = g;
			// Registers under the same name as StarProperty; a shared environment keeps both and
			// tries whichever of the two is built last first.
			this.type = SymbolCatalog.VbToFixlenStringType;
			this.env.defineVariable(SymbolCatalog.VbToFixlenStringType,(Flowable) this);
		}
		
		public  override Flowable smatch(Sexp exp,Environment env, Globals globals)
		{
			Flowable returnStream = null;
			Frame cframe = PairFrame.nil;
			returnStream = MatchInterleavedPlus((Sexp)exp,(Frame)cframe,(Environment)env,(Globals)globals);
			return returnStream;
		}
	}
	
	
	/// <summary>
	/// Matches only an AmpDate form with no arguments and returns the empty starting frame, so a
	/// success carries no bindings.
	/// </summary>
	[Serializable]
	public class EmptyArgsProperty : Property
	{
		
		public  Flowable MatchEmptyArguments( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDate))!=null))
			{

				return MatchEmptyTail(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchEmptyTail( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			// Any argument at all, such as (AmpDate x), fails here.
			if ( (  System.Object.ReferenceEquals( exp,Compound.nil)) )
			{

				return  cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Registers under VbDateType, a different symbol from the segment properties, so it is
		/// stored alongside them rather than under their name.
		/// </summary>
		public EmptyArgsProperty(Environment e, Globals g)
		{

			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbDateType;
			this.env.defineVariable(SymbolCatalog.VbDateType,(Flowable) this);
		}
		
		public  override Flowable smatch(Sexp exp,Environment env, Globals globals)
		{
			Flowable returnStream = null;
			Frame cframe = PairFrame.nil;
			returnStream = MatchEmptyArguments((Sexp)exp,(Frame)cframe,(Environment)env,(Globals)globals);
			return returnStream;
		}
	}
	
	/// <summary>
	/// Has the same structure as EmptyArgsProperty but checks the AmpBoolean functor and registers
	/// under VbBooleanType.
	/// </summary>
	[Serializable]
	public class NullaryArgsProperty : Property
	{
		
		public  Flowable MatchNullaryArguments( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpBoolean))!=null))
			{

				return MatchNullaryTail(((Compound)( exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public  Flowable MatchNullaryTail( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			// Only a bare (AmpBoolean) form reaches success; the frame returned is the one created
			// in smatch, with no bindings.
			if ( (  System.Object.ReferenceEquals( exp,Compound.nil)) )
			{

				return  cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public NullaryArgsProperty(Environment e, Globals g)
		{

			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbBooleanType;
			this.env.defineVariable(SymbolCatalog.VbBooleanType,(Flowable) this);
		}
		
		/// <summary>
		/// There is no interleaving here, so a success is one frame and a failure is the empty
		/// stream.
		/// </summary>
		public  override Flowable smatch(Sexp exp,Environment env, Globals globals)
		{
			Flowable returnStream = null;
			Frame cframe = PairFrame.nil;
			returnStream = MatchNullaryArguments((Sexp)exp,(Frame)cframe,(Environment)env,(Globals)globals);
			return returnStream;
		}
	}
}
