/*
 * Matches parsed s-expressions against fixed shapes and returns a stream of frames, where
 * theEmptyStream means no match and a returned Frame stands for one successful match. Functor
 * matchers check the head keyword with WfeHelper.wfeFunctorCheckExpression, then match the
 * argument list. Argument lists are matched one step at a time: the first argument is matched, and
 * flatmap with a GenericInternalFunction that carries the remaining arguments continues from each
 * resulting frame. Alternatives are joined with interleave and a GenericPromise. Leaf matchers
 * compare against VbNameTable constants with equalp, and the string matchers walk a character list
 * and bind the leftover characters as a segment.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20 {
	public partial class ConditionalAtom: ClosureAtom {
	/// <summary>
	/// wfeFunctorCheckExpression's result replaces exp and is cast to Compound, so on success its
	/// cdr is the argument list.
	/// </summary>
	public  Flowable MatchPlus(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordPlus))!=null) return MatchPlusArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchPlusArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list cannot supply the required first argument, so it fails.
			if (!((object)exp==(object)Compound.nil)) {
				{
				Flowable matches=MatchIconOrCursorExtension(exp.car,cframe,env,globals);
				// Each frame produced by the first argument is passed, together with the remaining
				// arguments exp.cdr, to internal function 22, and flatmap merges all of the
				// resulting streams.
				return matches.flatmap( new GenericInternalFunction(this,22,exp.cdr, env, globals) );
				}
			}
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) { return BindRest(/* in_pattern e */ exp,/* in_pattern iseg */ exp,cframe,env,globals); }
		/// <summary>
		/// iseg is not used. Rest is bound to the segment from exp up to nil, which is the whole
		/// remaining list.
		/// </summary>
		public  Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
			{
				// The frame returned by addBinding is itself the single result.
				return cframe=cframe.addBinding(new Binding(UpgradeSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
			}
		}
		public  Flowable MatchIconOrCursorExtension(Sexp exp, Frame cframe, Environment env, Globals globals) {
			{
				// The frame is captured before the first attempt, so the promise also starts from
				// the caller's frame.
				Frame frame=cframe;
				Flowable result=null;
				{ result = MatchIcoExtension(/* in_pattern s */ exp,cframe,env,globals); } 
				// The icon-extension matches are combined by interleave with the results of
				// promise 21, which is built from the same expression and the same starting frame.
				return result.interleave( new GenericPromise(this,21,exp, frame, env, globals) );
			}
		}
		public  Flowable MatchCurExtension(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// On a match the frame is returned unchanged, because the extension creates no
			// binding.
			if (!exp.equalp(VbNameTable.CurExtension)) return KStream.theEmptyStream;
			else return cframe;
		}
		public  Flowable MatchIcoExtension(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbNameTable.IcoExtension)) return KStream.theEmptyStream;
			else return cframe;
		}
		public  Flowable MatchGetObjectId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordId))!=null) return MatchGetObjectIdArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchGetObjectIdArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			{
				{
					// Succeeds only for a one-element list whose element equalp
					// ResourceManagerGetObjectName. An empty list, more than one element, or a
					// different element gives the empty stream.
					if (!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil||!exp.car.equalp(VbNameTable.ResourceManagerGetObjectName))) return cframe;
					else return KStream.theEmptyStream;
				}
			}
		}
		public  Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordDot))!=null) return MatchDotArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object)exp==(object)Compound.nil)) {
				{
				Flowable matches=MatchMyResourcesId(exp.car,cframe,env,globals);
				// Each frame that matches the MyResourcesId head feeds internal function 20, which
				// receives the rest of the dot's arguments.
				return matches.flatmap( new GenericInternalFunction(this,20,exp.cdr, env, globals) );
				}
			}
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchDotRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one element, meaning non-nil with a nil cdr, before matching it as
			// a file-name id.
			if (!((object)exp==(object)Compound.nil||!((object)exp.cdr==(object)Compound.nil))) return MatchFileNameId(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchFileNameId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordId))!=null) return MatchFileNameIdArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchFileNameIdArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			{
				{
					// The id must wrap exactly one argument, the name string.
					if (!((object)exp==(object)Compound.nil||!((object)exp.cdr==(object)Compound.nil))) return MatchIconOrCursorName(exp.car,cframe,env,globals);
					else return KStream.theEmptyStream;
				}
			}
		}
		public  Flowable MatchIconOrCursorName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			{
				Frame frame=cframe;
				Flowable result=null;
				{ result = MatchIconString(/* in_pattern s */ exp,cframe,env,globals); } 
				// The icon-string match is tried first, and its results are interleaved with
				// promise 19, which starts from the same expression and frame.
				return result.interleave( new GenericPromise(this, 19,exp, frame, env, globals) );
			}
		}
		public  Flowable MatchCursorName(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchCursorString(/* in_pattern e */ exp,cframe,env,globals); }
		public  Flowable MatchCursorString(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Anything that is not a string atom fails. Strings are matched as lists of
			// characters.
			if (exp is StringAtom) return MatchCursorChars(((StringAtom)exp).toCharList(),cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Each block checks one leading character and then advances exp by cdr. A list that runs
		/// out early hits the nil test and fails. For example, a four-character string whose first
		/// three characters match CharLowerC, CharLowerU and CharLowerR leaves a one-character tail
		/// for BindCursorRestname.
		/// </summary>
		public  Flowable MatchCursorChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool flag;
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerC);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerU);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerR);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			// The remaining tail, which is nil if the string was exactly three characters, becomes
			// the Restname segment.
			return BindCursorRestname(exp,exp,cframe,env,globals);
		}
		public  Flowable BindCursorRestname(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
			{
				return cframe=cframe.addBinding(new Binding(UpgradeSymbols.Restname,new SegmentAtom(exp,Compound.nil)));
			}
		}
		public  Flowable MatchIconString(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) return MatchIconChars(((StringAtom)exp).toCharList(),cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same three-step prefix walk as MatchCursorChars, here against CharLowerI,
		/// CharLowerC and CharLowerO.
		/// </summary>
		public  Flowable MatchIconChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool flag;
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerI);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerC);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			{ flag = (object)exp==(object)Compound.nil||!exp.car.equalp(VbNameTable.CharLowerO);
			if (!flag) exp = exp.cdr; 
			else return KStream.theEmptyStream;
			}
			return BindIconRestname(exp,exp,cframe,env,globals);
		}
		public  Flowable BindIconRestname(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
			{
				// Binds the same Restname symbol as the cursor branch, so later code reads the
				// tail without knowing which prefix matched.
				return cframe=cframe.addBinding(new Binding(UpgradeSymbols.Restname,new SegmentAtom(exp,Compound.nil)));
			}
		}
		public  Flowable MatchMyResourcesId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordId))!=null) return MatchMyResourcesIdArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public  Flowable MatchMyResourcesIdArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			{
				{
					// Succeeds only when the id's sole argument equalp MyResourcesName. The frame
					// passes through with no new binding.
					if (!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil||!exp.car.equalp(VbNameTable.MyResourcesName))) return cframe;
					else return KStream.theEmptyStream;
				}
			}
		}
	}
}
