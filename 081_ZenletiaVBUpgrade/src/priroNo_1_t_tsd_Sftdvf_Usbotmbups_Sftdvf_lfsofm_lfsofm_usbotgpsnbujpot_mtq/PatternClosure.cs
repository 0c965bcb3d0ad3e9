/*
 * Rewrites three fixed shapes of argument list into new expressions, chosen by closureid. apply
 * matches args against one nested pattern and collects the named parts into frames. It then builds
 * the output by applying the values that the closure's environment binds to GeneratorSymbols
 * entries, with that environment extended by a matched frame. Matching is a chain of stream steps:
 * each Match, Check or Bind method returns either a frame for success or KStream.theEmptyStream
 * for failure, and flatmap passes every surviving frame to the next step through a
 * GenericInternalFunction whose numeric label call dispatches on. The state array of each
 * GenericInternalFunction carries the list still to match plus env and globals, because call
 * receives only the label, that array and the current frame. When the caller passes
 * CallXOperatorSymbol as exp, every frame is expanded; otherwise only the first is used.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{


	/// <summary>
	/// Each instance runs one of three rewrites, chosen by closureid: 2 for a Dot-headed call
	/// shape, 1 for a LineIf shape with one Seq item, and 0 for a LineIf shape with two Seq items.
	/// call serves as the continuation for all three.
	/// </summary>
	[Serializable]
	public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry match for closureid 2, expecting args shaped ((Dot (ColonCast expr (Variant)
		/// toType) id) . rest). The first element goes through MatchFunctorSeq, starting from the
		/// empty PairFrame. Label 13 then binds everything after it as the rest segment. An empty
		/// args list fails at once.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSeqHead ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 // Every match starts from the empty frame, and bindings accumulate as each step hands
			 // an extended frame to the next.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Label 13 receives each frame produced by the head match and runs ExpandSeqBody
				// on exp.cdr, so the trailing arguments are bound on top of the head's bindings.
				return MatchFunctorSeq(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the remaining arguments as one segment. There is no failure path, so an empty tail
		/// gives an empty RestSymbol segment rather than a failed match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSeqBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return BindSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds RestSymbol to a SegmentAtom spanning exp up to Compound.nil, that is all remaining
		/// elements. BuildTopPattern later adds them with crossAppend, not with crossCons as a
		/// single element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 {cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;}
		}
		/// <summary>
		/// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp with DotSymbol as
		/// functor. Its non-null result is then cast to Compound, and the cdr, the argument list
		/// after the functor, goes to MatchPairSequence.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSeq ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.DotSymbol))!=null)return ( MatchPairSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the Dot arguments as exactly two items. The first goes through MatchFirst (the
		/// ColonCast form), label 11 then filters frames by the GenerateCSharpFlag test, and label
		/// 12 requires exactly one remaining item and binds it to IdSymbol. An empty argument list
		/// fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The order matters: the flag test at label 11 runs on frames that already hold
				// ExprSymbol, ToTypeSymbol and CastSymbol, and only the frames it keeps reach
				// BindSingle.
				return MatchFirst(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{env,globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exp to hold exactly one element (non-nil, with a nil cdr). For example, (x)
		/// binds IdSymbol to x, while () or (x y) fail with the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.IdSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;}
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Inverts the flag. It looks up GenerateCSharpFlag in env, which label 11 has adjoined
		/// with the candidate frame, and takes its head. It returns Globals.TRUE only when that
		/// head is Globals.FALSE, and Globals.FALSE for any other value. Label 11 keeps a frame
		/// only on a non-FALSE result, so the Dot shape matches only while the flag's head is
		/// FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFalse ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return ((((env).lookupVariable(GeneratorSymbols.GenerateCSharpFlag)).getHead())!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?
			Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
			:
			Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;;
		}
		/// <summary>
		/// Forwards unchanged to MatchSexpFlow. This is the step MatchPairSequence uses for the
		/// first Dot argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return MatchSexpFlow(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the ColonCast form and then, through label 9, binds CastSymbol to that whole
		/// form in each resulting frame. Each frame thus holds both the form's parts and the form
		/// itself.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFlow ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			temp = MatchFunctorPrefix(exp,cframe,env,globals);
			// exp here is still the original form, because MatchFunctorPrefix reassigns only its
			// own copy of the parameter.
			return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp,env,globals}));
		}
		/// <summary>
		/// Always succeeds. It adds CastSymbol bound to exp, which is the whole ColonCast
		/// expression captured in state[0] of label 9, not just its arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.CastSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;}
		}
		/// <summary>
		/// Succeeds only when exp has ColonCastSymbol as functor, and passes that form's arguments
		/// to MatchPairRest.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPrefix ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.ColonCastSymbol))!=null)return ( MatchPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the ColonCast arguments as (expr (Variant) toType). It binds ExprSymbol to the
		/// first item with no check, requires the second item to be a Variant form with no
		/// arguments, and label 8 requires exactly one more item, bound to ToTypeSymbol. For
		/// example, (a (Variant) t) binds ExprSymbol=a and ToTypeSymbol=t, while (a (Variant))
		/// fails at BindLastSingle.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			bool flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ExprSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;}
			}
			 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The test runs again on exp after the first item was dropped, so it checks that a
			// second item exists.
			flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				// Label 8 applies BindLastSingle to whatever follows the Variant form.
				return MatchFunctorTail(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Works like BindSingle but binds ToTypeSymbol. Exactly one remaining item is required, so
		/// an extra trailing item rejects the ColonCast form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastSingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ToTypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;}
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a Variant-headed form and passes its arguments to CheckEmptyFrame, which
		/// demands none. So (Variant) matches and (Variant x) does not.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.VariantSymbol))!=null)return ( CheckEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the frame on unchanged when no arguments are left, and binds nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the closureid 2 output from env, which must already be adjoined with a matched
		/// frame so that every lookup resolves. From the inside out: the VariantSymbol value is
		/// applied to no arguments; the CoerceSymbol value is applied to (expr, that result,
		/// toType); the DotSymbol value is applied to (that, id); and the CallSymbol value is
		/// applied to that, followed by the rest elements added through crossAppend. The bound
		/// values are applied, not quoted.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTopPattern ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return ((env).lookupVariable(GeneratorSymbols.CallSymbol)).apply(((env).lookupVariable(GeneratorSymbols.DotSymbol)).apply(((env).lookupVariable(GeneratorSymbols.CoerceSymbol)).apply(((env).lookupVariable(GeneratorSymbols.ExprSymbol)).crossCons(((env).lookupVariable(GeneratorSymbols.VariantSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.ToTypeSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.IdSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.RestSymbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Entry match for closureid 1, expecting args shaped ((LineIf) exp (Seq (Colon) .
		/// others)). The first element must be a LineIf form with no arguments. Label 6 then
		/// matches the remaining two items from the frame this produces.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchFunctorOuter(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ExpSymbol to the first item with no check, then requires exactly one more item,
		/// which must be a Seq form. For example, (c (Seq (Colon) a b)) passes, while (c) fails,
		/// and so does (c s1 s2), the shape that closureid 0 accepts.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoSlot ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			bool flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ExpSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;}
			}
			 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The exp.cdr==nil test limits this shape to a single Seq item after ExpSymbol.
			flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				return MatchFunctorInner(exp.car,cframe,env,globals);
			}
			 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a Seq-headed form and matches its arguments with MatchRestSequence.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorInner ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.SeqSymbol))!=null)return ( MatchRestSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The Seq arguments must be non-empty and start with a Colon form that takes no arguments.
		/// Label 5 then binds everything after it, possibly nothing, as the OtherExpSymbol segment.
		/// So (Seq (Colon)) matches with an empty segment, while (Seq) fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Has no failure path. It forwards the remaining list to BindSegmentFrame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds OtherExpSymbol to a SegmentAtom covering exp to its end. BuildQueryPattern adds
		/// these elements back with crossAppend.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 {cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.OtherExpSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;}
		}
		/// <summary>
		/// Accepts only a Colon form, and through CheckEmptyRest only one with no arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.ColonSymbol))!=null)return ( CheckEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged if the Colon form had no arguments; otherwise the match
		/// fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a LineIf form with no arguments. This is the first check for closureid 1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOuter ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.LineIfSymbol))!=null)return ( CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged when the LineIf form has no arguments; any argument rejects
		/// the match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the closureid 1 output: the IfSymbol value applied to (exp, S), where S is the
		/// SeqSymbol value applied to the OtherExpSymbol elements added through crossAppend. The
		/// matched Colon form is not rebuilt. So ((LineIf) c (Seq (Colon) a b)) yields the If value
		/// applied to (c, the Seq value applied to (a b)).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryPattern ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return ((env).lookupVariable(GeneratorSymbols.IfSymbol)).apply(((env).lookupVariable(GeneratorSymbols.ExpSymbol)).crossCons(((env).lookupVariable(GeneratorSymbols.SeqSymbol)).apply(((env).lookupVariable(GeneratorSymbols.OtherExpSymbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Entry match for closureid 0, expecting ((LineIf) exp (Seq (Colon) . others) (Seq (Colon)
		/// . others2)). It shares the leading LineIf check with closureid 1 but continues through
		/// label 3 into MatchQueryPair, which takes two Seq items instead of one.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchRestFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ExpSymbol to the first item, then matches the next item as a Seq form through
		/// MatchQueryFunctorTail, which binds OtherExpSymbol. Label 2 then requires exactly one
		/// further item. A tail of just (c) fails at the second check.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPair ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			bool flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				{cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ExpSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;}
			}
			 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// This re-test on the shortened exp requires at least a first Seq item after
			// ExpSymbol.
			flag = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(flag){
				return MatchQueryFunctorTail(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining item and matches it as the second Seq form. A third Seq
		/// item after the second therefore makes the whole match fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchQueryFunctor(exp.car,cframe,env,globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Seq check for the second Seq item; its arguments go to MatchQueryRest.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.SeqSymbol))!=null)return ( MatchQueryRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second Seq's arguments must begin with a Colon form that has no arguments. Label 1
		/// binds what follows to OtherExp2Symbol, and an empty Seq fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchQueryHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Has no failure path. It forwards the remainder to BindQuerySegmentFrame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return BindQuerySegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds OtherExp2Symbol, a name separate from OtherExpSymbol, so the two Seq bodies stay
		/// distinct within one frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegmentFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 {cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.OtherExp2Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;}
		}
		/// <summary>
		/// Colon check for the second Seq. CheckQueryEnd rejects a Colon form that has arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.ColonSymbol))!=null)return ( CheckQueryEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged when the Colon form has no arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Seq check for the first Seq item of closureid 0; its arguments go to MatchQueryTail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctorTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.SeqSymbol))!=null)return ( MatchQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first Seq's arguments must start with a Colon form that has no arguments. Label 0
		/// binds the rest, possibly empty, to OtherExpSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchRestHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Has no failure path. It forwards the remainder to BindRestSegmentFrame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return BindRestSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds OtherExpSymbol, the same name BindSegmentFrame uses for closureid 1. Each apply
		/// call follows one closureid from PairFrame.nil, so the two uses never share a frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			 {cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.OtherExpSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;}
		}
		/// <summary>
		/// Colon check for the first Seq. CheckRestEnd rejects a Colon form that has arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.ColonSymbol))!=null)return ( CheckRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged when no arguments follow the Colon functor.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRestEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// LineIf check for closureid 0. CheckRestTail requires the form to have no arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.LineIfSymbol))!=null)return ( CheckRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals) );
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged for an argument-free LineIf form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRestTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the closureid 0 output: the IfSymbol value applied to (exp, S1, S2). Each S is
		/// the SeqSymbol value applied to the ColonSymbol value applied to no arguments, followed
		/// by the OtherExpSymbol or OtherExp2Symbol elements added through crossAppend. Unlike
		/// BuildQueryPattern, the Colon head is rebuilt. So ((LineIf) c (Seq (Colon) a) (Seq
		/// (Colon) b d)) keeps a Colon result before a in S1 and before b d in S2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRestPattern ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			return ((env).lookupVariable(GeneratorSymbols.IfSymbol)).apply(((env).lookupVariable(GeneratorSymbols.ExpSymbol)).crossCons(((env).lookupVariable(GeneratorSymbols.SeqSymbol)).apply(((env).lookupVariable(GeneratorSymbols.ColonSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.OtherExpSymbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.SeqSymbol)).apply(((env).lookupVariable(GeneratorSymbols.ColonSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((env).lookupVariable(GeneratorSymbols.OtherExp2Symbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction this class creates. label
		/// picks the step, state holds what the step captured when the chain was set up, and arg is
		/// the current frame or value from the upstream stream. Labels 13 down to 0 continue a
		/// match; 14, 7 and 4 build the output for closureid 2, 1 and 0 when every frame is
		/// expanded. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label , object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
			switch(label) {
				// Label 14 runs when apply expands every frame. It adjoins the frame at arg's head
				// to the closure's env and builds the closureid 2 output, with globals taken from
				// state[0].
				case 14: {
					// InternalFunction.addjoinresult is a static field, so it is written and read
					// back within this one step and is not relied on between calls.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					return BuildTopPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				// Label 13 runs after the Dot head matched and binds the remaining arguments;
				// state holds (args.cdr, env, globals).
				case 13: return ExpandSeqBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 12 runs after the flag test and requires the single item after the
				// ColonCast form, binding IdSymbol.
				case 12: return BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 11 is the flag filter. It runs TestNotFalse in env adjoined with the
				// candidate frame and, on a non-FALSE result, keeps the frame (arg) itself, not
				// the test result.
				case 11: {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0 = null;
					temp_0 = TestNotFalse(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					// An empty test result drops the frame.
					if(temp_0==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else {
						// A single value is decided here directly. A multi-valued result goes to
						// label 10, which yields the frame once for each non-FALSE value.
						if(temp_0.isSingletonStream()){
							if(temp_0!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)return arg;
							else 
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
						else return temp_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{arg}));
					}
				}
				// Label 10 returns the frame captured in state[0] when the streamed value is not
				// FALSE, and drops it otherwise.
				case 10: {
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);}
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Label 9 binds CastSymbol to the original ColonCast form captured in state[0].
				case 9: return BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 8 binds ToTypeSymbol to the single item after the Variant form.
				case 8: return BindLastSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 7 builds the closureid 1 output for one frame, in the same way as label
				// 14.
				case 7: {
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					return BuildQueryPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				// Label 6 runs after the LineIf check and matches exp and the single Seq item.
				case 6: return MatchTwoSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 5 binds the closureid 1 Seq body that follows its Colon form.
				case 5: return BindSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 4 builds the closureid 0 output for one frame, in the same way as label
				// 14.
				case 4: {
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					return BuildRestPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				// Label 3 runs after the LineIf check and matches exp and the first Seq item.
				case 3: return MatchQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 2 matches the second, and last, Seq item.
				case 2: return MatchQuerySingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 1 binds the second Seq body to OtherExp2Symbol.
				case 1: return BindQuerySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 0 binds the first Seq body to OtherExpSymbol.
				case 0: return BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				default: return null;
			}
		}
		/// <summary>
		/// Selects which of the three rewrites apply runs (2, 1 or 0). The constructor sets it and
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0 ;
		/// <summary>
		/// Passes env to the base ClosureAtom, whose env the build methods and labels 14, 7 and 4
		/// read. The globals argument is not stored.
		/// </summary>
		public PatternClosure(int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Matches args for this closureid and builds the output in env adjoined with a matching
		/// frame. exp acts as a mode marker: when it is CallXOperatorSymbol, each frame is
		/// rewritten through flatmap and a failed match gives an empty stream. Otherwise only the
		/// first frame (getHead) is used; on failure a SymbolAtom exp is returned as is, and any
		/// other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_retval_1 = null;
			// result keeps the raw match stream so that the failure check after the switch can
			// test it whichever case ran.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(closureid) {
				case 2: {
					result = ExpandSeqHead(args,env,globals);
					if(result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Outside CallX mode only result.getHead() is rewritten, so any further
						// matching frames are ignored.
						if(exp!=GeneratorSymbols.CallXOperatorSymbol)temp_retval_1 = BuildTopPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))),globals);
						else 
							temp_retval_1 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{globals}));}
					break;
				}
				case 1: {
					result = ExpandPairFrame(args,env,globals);
					if(result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Same choice as in case 2: the first frame goes straight to
						// BuildQueryPattern, or every frame goes through label 7.
						if(exp!=GeneratorSymbols.CallXOperatorSymbol)temp_retval_1 = BuildQueryPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))),globals);
						else 
							temp_retval_1 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{globals}));}
					break;
				}
				case 0: {
					result = ExpandQueryFrame(args,env,globals);
					if(result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Same choice again, using BuildRestPattern for a single frame or label 4
						// for every frame.
						if(exp!=GeneratorSymbols.CallXOperatorSymbol)temp_retval_1 = BuildRestPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))),globals);
						else 
							temp_retval_1 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{globals}));}
					break;
				}
			}
			// On an empty match this branch always returns or throws, so temp_retval_1 is returned
			// only after a successful match.
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp==GeneratorSymbols.CallXOperatorSymbol)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)return exp;
				else 
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return temp_retval_1;
		}
		/// <summary>
		/// Makes a closure with the same closureid over another environment. null is passed for
		/// globals, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ) {
			return new PatternClosure(closureid,env,null);
		}
	}
}
