/*
 * Declares one class whose only members are public static fields holding Kablok parser values: 332
 * numbered Compound slots that start as null, then a long run of string atoms that each wrap one
 * fixed text, with three integer atoms among them. No method reads or writes these fields, so
 * values move only when other code reads an atom or stores a Compound into a slot. All
 * initializers run once, in the order written, when the runtime initializes the type at or before
 * the first use of a static field. Because no field is readonly, any assignment changes the value
 * that every later reader sees. The using directive serves the attribute on the class, since every
 * field type is written with its full namespace.
 */
using System;


namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Marks the class serializable, but serialization captures instance state only, and the class
	/// has no instance fields, so a serialized instance carries none of the slots or atoms. With no
	/// constructor written, the compiler supplies a public parameterless one, so instances can be
	/// created, though they expose nothing the type name does not already reach. The class is
	/// neither static nor sealed, so it can be derived from; a derived type reaches this same
	/// single set of static fields and gets no copies of them.
	/// </summary>
	[Serializable()]
	public class AdoSymbolMap
	{
/// <summary>
/// First of the numbered Compound slots. The explicit null equals the default that a static
/// reference field already gets, so removing it changes nothing. Nothing in this class stores any
/// other value, so a read returns null until a caller assigns one, and code that reads a slot must
/// test for null before calling into it. The three-digit zero padding keeps alphabetical and
/// numeric order the same from 001 to 332, so a name-sorted listing shows the slots in numeric
/// order.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound001 = null;
/// <summary>
/// Each slot is its own field, so assigning AdoCompound002 leaves AdoCompound001 and every other
/// slot unchanged. No array stands behind them, so ordinary code can reach a slot only by its exact
/// name, never by an index computed at run time.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound002 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound003 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound004 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound005 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound006 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound007 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound008 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound009 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound010 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound011 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound012 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound013 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound014 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound015 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound016 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound017 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound018 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound019 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound020 = null;
/// <summary>
/// The slots are shared by every thread that touches the type, and nothing here locks them. A
/// single reference read or write is atomic in .NET, so a reader never sees a torn value. Without a
/// lock or volatile access, though, there is no promise about when a write on one thread becomes
/// visible on another, or about the order in which writes to two different slots appear.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound021 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound022 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound023 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound024 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound025 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound026 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound027 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound028 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound029 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound030 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound031 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound032 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound033 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound034 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound035 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound036 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound037 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound038 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound039 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound040 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound041 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound042 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound043 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound044 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound045 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound046 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound047 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound048 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound049 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound050 = null;
/// <summary>
/// Each slot is typed as Compound, so it can hold a Compound or an object of any type derived from
/// it. Assigning an object that does not convert to Compound fails at compile time, and that check
/// is the only constraint the class places on what a slot holds.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound051 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound052 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound053 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound054 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound055 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound056 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound057 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound058 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound059 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound060 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound061 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound062 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound063 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound064 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound065 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound066 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound067 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound068 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound069 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound070 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound071 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound072 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound073 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound074 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound075 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound076 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound077 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound078 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound079 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound080 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound081 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound082 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound083 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound084 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound085 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound086 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound087 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound088 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound089 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound090 = null;
/// <summary>
/// A static field stays reachable while its type is loaded. A Compound stored here therefore keeps
/// itself and everything it references alive until the slot is set back to null or the application
/// domain unloads.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound091 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound092 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound093 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound094 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound095 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound096 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound097 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound098 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound099 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound100 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound101 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound102 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound103 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound104 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound105 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound106 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound107 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound108 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound109 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound110 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound111 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound112 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound113 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound114 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound115 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound116 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound117 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound118 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound119 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound120 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound121 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound122 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound123 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound124 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound125 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound126 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound127 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound128 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound129 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound130 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound131 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound132 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound133 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound134 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound135 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound136 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound137 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound138 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound139 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound140 = null;
/// <summary>
/// A slot's number carries no meaning in the code, since nothing maps a number to a purpose. The
/// only link between a slot and its content is the code that assigns and reads it under that exact
/// name, so renaming a slot breaks every caller that still uses the old name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound141 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound142 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound143 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound144 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound145 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound146 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound147 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound148 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound149 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound150 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound151 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound152 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound153 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound154 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound155 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound156 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound157 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound158 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound159 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound160 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound161 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound162 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound163 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound164 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound165 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound166 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound167 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound168 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound169 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound170 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound171 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound172 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound173 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound174 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound175 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound176 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound177 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound178 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound179 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound180 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound181 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound182 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound183 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound184 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound185 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound186 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound187 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound188 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound190 = null;
/// <summary>
/// No object is built for any slot during type initialization, unlike the atoms further down, each
/// of which constructs a new instance at that point.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound191 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound192 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound193 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound194 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound195 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound196 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound197 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound198 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound199 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound200 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound201 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound202 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound203 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound204 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound205 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound206 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound207 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound208 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound209 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound210 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound211 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound212 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound213 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound214 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound215 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound216 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound217 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound218 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound219 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound220 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound221 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound222 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound223 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound224 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound225 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound226 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound227 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound228 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound229 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound230 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound231 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound232 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound233 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound234 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound235 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound236 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound237 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound238 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound239 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound240 = null;
/// <summary>
/// Because the slots are public and mutable, the type offers no single reset. Returning the table
/// to its starting state means assigning null to each slot by name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound242 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound243 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound244 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound245 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound246 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound247 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound248 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound249 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound250 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound251 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound252 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound253 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound254 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound255 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound256 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound257 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound258 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound259 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound260 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound261 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound262 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound263 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound264 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound265 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound266 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound267 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound268 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound269 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound270 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound271 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound272 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound273 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound274 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound275 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound276 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound277 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound278 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound279 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound280 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound281 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound282 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound283 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound284 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound285 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound286 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound287 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound288 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound289 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound290 = null;
/// <summary>
/// If type initialization has not yet run, reading any slot triggers it first, so the first slot
/// read may also build every atom below. A failing atom constructor would then surface at that slot
/// read as a TypeInitializationException, even though the slot's own null initializer cannot fail,
/// and every later access to the type would throw the same way.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound291 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound292 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound293 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound294 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound295 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound296 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound297 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound298 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound299 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound300 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound301 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound302 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound303 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound304 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound305 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound306 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound307 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound308 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound309 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound310 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound311 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound312 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound313 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound314 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound315 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound316 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound317 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound318 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound319 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound320 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound321 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound322 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound323 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound324 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound325 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound326 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound327 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound328 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound329 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound330 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound331 = null;
/// <summary>
/// Last numbered slot. The slots run without a gap from 001, so a new slot added after this line as
/// AdoCompound333 keeps the run unbroken; the three-digit width holds up to 999.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoCompound332 = null;
/// <summary>
/// First of the string atoms. Each initializer runs once, so every read of a field yields the value
/// built here at type initialization. The leading dot is part of the stored text, which makes
/// ".adBookmarkLast" and "adBookmarkLast" different strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkLastLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adBookmarkLast");
/// <summary>
/// The three bookmark atoms carry a leading dot, while the enum-name atom that closes the group
/// does not. The same layout, dotted member atoms first and the bare enum name last, repeats for
/// the edit mode, event reason, event status and affect groups below.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkFirstLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adBookmarkFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkCurrentLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adBookmarkCurrent");
/// <summary>
/// BookmarkEnumLiteral holds only the bare enum name, with no namespace and no dot. Worked case:
/// concatenating it with ".adBookmarkFirst" gives "BookmarkEnum.adBookmarkFirst", with exactly one
/// dot between the parts, because the dot comes from the member atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BookmarkEnum");
/// <summary>
/// The edit mode atoms are four dotted members whose text begins with "Edit" rather than the "ad"
/// prefix the bookmark atoms use, so a test for ".ad" that finds the bookmark members misses these.
/// EditModeEnumLiteral closes the group in the bare form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDeleteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".EditDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAddLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".EditAdd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgressLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".EditInProgress");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNoneLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".EditNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EditModeEnum");
/// <summary>
/// The DataRowState atoms hold fully qualified member paths that already include "System.Data.".
/// The group mixes in two bare "adRec" names with neither namespace nor dot, so each atom must be
/// used in the form its own text already has.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetachedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRowState.Detached");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModifiedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRowState.Modified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeletedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRowState.Deleted");
/// <summary>
/// RecConcurrencyViolationLiteral and RecCantReleaseLiteral store text that starts with "adRec",
/// yet their field names drop the "Ad" at the front, unlike AdBookmarkLastLiteral, whose name keeps
/// it. Go by the text, not the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecConcurrencyViolationLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adRecConcurrencyViolation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecCantReleaseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adRecCantRelease");
/// <summary>
/// Unchanged follows the two bare names, and the type path "System.Data.DataRowState" ends the
/// group. The four qualified members and their type atom are therefore not one contiguous block.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchangedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRowState.Unchanged");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRowState");
/// <summary>
/// These five dotted names each have an undotted twin lower down: EofLiteral pairs with
/// EofNameLiteral, DotMoveLastLiteral with MoveLastLiteral, DotAddLiteral with AddLiteral,
/// BofLiteral with BofNameLiteral, and DotMoveFirstLiteral with MoveFirstLiteral. The field names
/// are not consistent about which twin carries a marker, so choose by the text: the dotted twin
/// starts with ".", the other does not.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".EOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveLastLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".MoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAddLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".Add");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".BOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveFirstLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".MoveFirst");
/// <summary>
/// Bare member names with no dot or namespace begin here. UserName, RecordSource, Password and
/// FactoryName are stored exactly as written, inner capitals included. The class does no case
/// folding, so each atom carries precisely that spelling.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UserName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordSource");
/// <summary>
/// PasswordLiteral stores only the word Password, a member name like its neighbours; the atom holds
/// no value beyond that text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Password");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FactoryName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Orientation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("QueryType");
/// <summary>
/// QueryTimeout spells "Timeout" with a lower-case o, as ConnectionTimeout does lower down.
/// ResetCommandTimeOut and the two helper paths spell "TimeOut" with a capital O, so under an
/// ordinal comparison the two spellings never match.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("QueryTimeout");
/// <summary>
/// The action atoms spell EOF and BOF in capitals in their text ("EOFActionEnum", "BOFAction"),
/// while the field names write Eof and Bof. Each action has an enum-name atom followed by a
/// property-name atom: EOFActionEnum then EOFAction, and BOFActionEnum then BOFAction.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EOFActionEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EOFAction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BOFActionEnum");
/// <summary>
/// MsAdodcLibLiteral sits between the two action groups but belongs to neither. Its text keeps the
/// capitals "MSAdodcLib", which differ from the field name's "MsAdodcLib".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MSAdodcLib");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BOFAction");
/// <summary>
/// AdoDataControlHelperLiteral stores "ADODataControlHelper", with three capitals at the start
/// where the field name writes "Ado". The atom carries the casing in the text, not the casing of
/// the name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ADODataControlHelper");
/// <summary>
/// The position atoms are dotted like the bookmark group, but no bare "PositionEnum" atom follows
/// them. That atom sits far below as PositionEnumLiteral, so the member-then-enum layout seen in
/// other groups does not hold here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosUnknownLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adPosUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosEofLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adPosEOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosBofLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adPosBOF");
/// <summary>
/// The event reason group has fifteen dotted members, from ".adRsnMoveLast" to ".adRsnAddNew", and
/// is closed by the bare EventReasonEnumLiteral.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLastLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnMoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMovePreviousLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnMovePrevious");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveNextLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnMoveNext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveFirstLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnMoveFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnFirstChangeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnFirstChange");
/// <summary>
/// ".adRsnMove" is the leading part of ".adRsnMoveLast", ".adRsnMovePrevious", ".adRsnMoveNext" and
/// ".adRsnMoveFirst" above it. Only a whole-text comparison separates it from them; a starts-with
/// test for ".adRsnMove" matches all five.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnMove");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnCloseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnClose");
/// <summary>
/// ".adRsnResynch" ends in "ch", while ResyncLiteral lower down stores "Resync" without the h. They
/// are unrelated strings, and neither is derived from the other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnResynchLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnResynch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnRequeryLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnRequery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoDeleteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnUndoDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoAddNewLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnUndoAddNew");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoUpdateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnUndoUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUpdateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnDeleteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnAddNewLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adRsnAddNew");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EventReasonEnum");
/// <summary>
/// The event status group has five dotted members, closed by the bare EventStatusEnumLiteral. The
/// text ".adStatusOK" ends in a capital "OK", which the field name writes as "Ok".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusUnwantedEventLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adStatusUnwantedEvent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCancelLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adStatusCancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCantDenyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adStatusCantDeny");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusErrorsOccurredLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adStatusErrorsOccurred");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusOkLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adStatusOK");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EventStatusEnum");
/// <summary>
/// The mode atoms have neither a leading dot nor a following enum-name atom, unlike the status and
/// reason groups. "adModeWrite" through "adModeRead" are bare names, and ModeLiteral, which holds
/// "Mode", sits far below among the connection names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeShareExclusive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeShareDenyWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeShareDenyRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeShareDenyNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeRecursive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adModeRead");
/// <summary>
/// The affect atoms return to the dotted form and end with the bare AffectEnum, the same layout as
/// the bookmark group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectAllLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adAffectAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectGroupLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adAffectGroup");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectCurrentLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adAffectCurrent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AffectEnum");
/// <summary>
/// The cursor location atoms are dotted, but CursorLocationEnumLiteral and CursorLocationLiteral
/// sit far below near the recordset names rather than right after these three.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseNoneLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adUseNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseServerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adUseServer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseClientLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".adUseClient");
/// <summary>
/// The lock type atoms are dotted, and their text starts with "Lock" rather than "ad".
/// LockTypeEnumLiteral and LockTypeLiteral come much later, so these five are not directly followed
/// by an enum-name atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".LockUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".LockBatchOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".LockOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".LockPessimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".LockReadOnly");
/// <summary>
/// Stream member names such as WriteLine, Write, SkipLine, ReadLine, ReadToEnd, Read and Flush
/// appear in this stretch without dots. AdWriteLineLiteral stores "adWriteLine", so the two atoms
/// differ only by the "ad" prefix, with the capital W kept in both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("WriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adWriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Write");
/// <summary>
/// TypeLiteral holds only the bare word "Type". Other fields whose names end in TypeLiteral hold
/// quite different text: DbTypeTypeLiteral holds "System.Data.DbType" and CommandTypeLiteral holds
/// "CommandType". A field name ending in Type therefore says nothing reliable about the text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SkipLine");
/// <summary>
/// "BaseStream.Length", and "BaseStream.Position" further down, carry a dot inside the text, so
/// each is a two-segment member path held in one atom. Splitting either on "." gives "BaseStream"
/// and the final member; no atom in the class holds "BaseStream" alone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BaseStream.Length");
/// <summary>
/// "SetEOS", and "EOS" further down, use EOS, which differs by one letter from "EOF". EosLiteral
/// and EofNameLiteral are easy to swap by mistake, so check the text before reusing either.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SetEOS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SaveToFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TempBuf");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ReadLine");
/// <summary>
/// NegativeTwoLiteral is one of the three integer atoms in the class, built from the 64-bit long
/// literal -2 (the L suffix). It sits among the stream names, but its field type is IntegerAtom,
/// not StringAtom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeTwoLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (-2L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ReadToEnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Read");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BaseStream.Position");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NewLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("LoadFromFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Flush");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EOS");
/// <summary>
/// Each encoding appears twice: first as a full property path on System.Text.Encoding, then as a
/// short name. The short names keep a hyphen in "UTF-7" and "UTF-8", while the paths end in "UTF7"
/// and "UTF8". For ASCII and Unicode, the short name equals the last segment of the path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Text.Encoding.UTF7");
/// <summary>
/// Worked case: the last segment of "System.Text.Encoding.UTF7" is "UTF7", which differs from this
/// atom's "UTF-7". Splitting the path on its final dot therefore cannot produce this short name, so
/// both atoms are stored separately.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UTF-7");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Text.Encoding.ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Text.Encoding.UTF8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UTF-8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Text.Encoding.Unicode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Unicode");
/// <summary>
/// EncodingLiteral holds only "Encoding", the segment that comes before the member name in the
/// encoding paths above. StreamWriterTypeLiteral holds the fully qualified
/// "System.IO.StreamWriter".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Encoding");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.IO.StreamWriter");
/// <summary>
/// DeriveParameters, ParametersHelper, Parameters and Item are bare, while
/// DbParameterCollectionTypeLiteral holds the full System.Data.Common path. "Parameters" is the
/// leading part of "ParametersHelper", so only a whole-text comparison keeps the two apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DeriveParameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ParametersHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Parameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Item");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.Common.DbParameterCollection");
/// <summary>
/// The direction atoms follow the member-then-type layout with full
/// "System.Data.ParameterDirection" paths. The bare "adParamUnknown" before them has no qualified
/// counterpart. Because the Input path is the leading part of the InputOutput path, a starts-with
/// match on "System.Data.ParameterDirection.Input" also matches InputOutput.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adParamUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ParameterDirection.ReturnValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutputLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ParameterDirection.Output");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutputLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ParameterDirection.InputOutput");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ParameterDirection.Input");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ParameterDirection");
/// <summary>
/// Value, DbType, Size, Scale, ParameterName and Direction are bare property names, and the
/// qualified path "System.Data.IDbDataParameter" sits between Size and Scale. DbTypeLiteral holds
/// the bare "DbType", while DbTypeTypeLiteral further down holds "System.Data.DbType"; they are
/// distinct atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DbType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Size");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IDbDataParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Scale");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ParameterName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Direction");
/// <summary>
/// CreateParameter is bare, and DbParameterTypeLiteral holds "System.Data.Common.DbParameter". That
/// path is the leading part of "System.Data.Common.DbParameterCollection" above, another pair that
/// only a whole-text comparison separates.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CreateParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.Common.DbParameter");
/// <summary>
/// The ConnectionState atoms are five qualified members (Open, Fetching, Executing, Connecting,
/// Closed) followed by the bare type path, with no ad-prefixed names mixed in, unlike the isolation
/// group that follows.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState.Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState.Fetching");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState.Executing");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState.Connecting");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState.Closed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.ConnectionState");
/// <summary>
/// The isolation level atoms are six qualified members from Unspecified to Chaos, then three bare
/// "adXact" names, then the type path "System.Data.IsolationLevel". IsolationLevelPropertyLiteral
/// further down holds the bare "IsolationLevel", which equals the final segment of that path but is
/// a separate atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.Unspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.Serializable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.RepeatableRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.ReadUncommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.ReadCommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel.Chaos");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adXactIsolated");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adXactCursorStability");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adXactBrowse");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.IsolationLevel");
/// <summary>
/// Refresh, RemoveAt, Count and Add are bare. AddLiteral is the undotted twin of DotAddLiteral.
/// "Add" also appears as the last segment of "FieldsMetadata.Add" two lines below, where it is
/// stored inside one atom rather than joined from two.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Refresh");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RemoveAt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Count");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Add");
/// <summary>
/// "FieldsMetadata" (plural) differs by one letter from the "FieldMetadata." prefix (singular) in
/// FieldMetadataDataTypeLiteral, FieldMetadataColumnNameLiteral and FieldMetadataMaxLengthLiteral
/// below. The two spellings are distinct strings and cannot be swapped.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldsMetadata");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldsMetadata.Add");
/// <summary>
/// FieldAttributeEnum and DataTypeEnum are bare enum names with no member atoms anywhere in the
/// class, unlike the dotted groups above, and the bare "Append" sits between them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldAttributeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DataTypeEnum");
/// <summary>
/// "FieldsHelper" here and "FieldHelper" lower down differ only by the plural s, as
/// "FieldsMetadata" and "FieldMetadata" do; choose by the text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldsHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UnderlyingValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetType");
/// <summary>
/// DbUtilsLiteral stores "DBUtils" and GetDbTypeLiteral stores "GetDBType", both with a capital D
/// and B, whereas DbTypeLiteral stores "DbType" with a lower-case b. Under an ordinal comparison,
/// "GetDBType" does not end in "DbType".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DBUtils");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldMetadata.DataType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetDBType");
/// <summary>
/// Precision, OriginalValue, NumericScale, GetChunk, DataFormat, AppendChunk and ActualSize are
/// bare names. NumericScaleLiteral and ScaleLiteral are separate atoms, with "Scale" being only the
/// tail of "NumericScale".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Precision");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("OriginalValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NumericScale");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldMetadata.ColumnName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetChunk");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldMetadata.MaxLength");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DataFormat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AppendChunk");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ActualSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldHelper");
/// <summary>
/// The DbType atoms hold qualified "System.Data.DbType" members and are closed by
/// DbTypeTypeLiteral, which holds the bare type path. Only the first two field names carry the
/// DbType prefix. From UInt32Literal on, the names drop it, so StringLiteral holds
/// "System.Data.DbType.String", ObjectLiteral holds "System.Data.DbType.Object", and none of these
/// atoms is a general string, object or boolean constant.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Byte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.UInt16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UInt32Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.UInt32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UInt64Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.UInt64");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SByteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.SByte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Int16Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Int16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Guid");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Int32Literal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Int32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Double");
/// <summary>
/// Time, Date and DateTime are separate atoms. "System.Data.DbType.Date" is the leading part of
/// "System.Data.DbType.DateTime", so only a whole-text comparison tells those two apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Time");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.DateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrencyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Currency");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.String");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BinaryLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Binary");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType.Object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DbType");
/// <summary>
/// Connection and transaction names begin here: Version, Rollback, Provider, OpenSchema, Mode and
/// IsolationLevel are all bare. The "Property" in IsolationLevelPropertyLiteral's name only
/// separates it from IsolationLevelTypeLiteral; its text is just "IsolationLevel".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Version");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Rollback");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Provider");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("OpenSchema");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Mode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelPropertyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("IsolationLevel");
/// <summary>
/// ExecuteNonQuery is bare, while DbCommandTypeLiteral holds the full
/// "System.Data.Common.DbCommand" path. This is the same split between bare member names and
/// qualified type paths seen for DbParameter above and DbConnection below.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ExecuteNonQuery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.Common.DbCommand");
/// <summary>
/// ResetCommandTimeOutLiteral and the two helper-path atoms below share the capital-O spelling
/// "TimeOut". ResetCommandTimeOut carries no namespace, while SetCommandTimeOutHelperLiteral and
/// GetCommandTimeOutHelperLiteral store complete dotted paths ending in SetCommandTimeOut and
/// GetCommandTimeOut.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ResetCommandTimeOut");
/// <summary>
/// DbConnectionHelperLiteral stores only "DbConnectionHelper", which is also the second-to-last
/// segment of the two helper paths below. The bare atom gives the class name alone and a path atom
/// gives the whole member path, so they are not interchangeable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DbConnectionHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CreateCommand");
/// <summary>
/// CommandText, CommandTypeEnum and CommandType are bare. CommandTypeLiteral holds "CommandType",
/// while CommandTypeTypeLiteral further down holds "System.Data.CommandType". As in the other enum
/// and property pairs here, the enum-name atom comes just before the property-name atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CommandText");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CommandTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CommandType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SetCommandTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TempCommand");
/// <summary>
/// Errors, ChangeDatabase, Database, ConnectionTimeout and Commit are bare. "Database" is the tail
/// of "ChangeDatabase", so an ends-with test for "Database" also matches the longer name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Errors");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ChangeDatabase");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Database");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ConnectionTimeout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Commit");
/// <summary>
/// This atom holds a complete dotted member path. Worked case: splitting
/// "UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut" on "." gives four segments,
/// UpgradeHelpers, DB, DbConnectionHelper and SetCommandTimeOut. The path writes "DB" in capitals
/// in its second segment but "Db" inside DbConnectionHelper.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
/// <summary>
/// DeEnlist, BeginTransaction, Enlist, TransactionManager and Attributes are bare. "Enlist" is the
/// tail of "DeEnlist", another pair that only a whole-text comparison separates.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DeEnlist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BeginTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Enlist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionManager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Attributes");
/// <summary>
/// CreateConnection, GetFactory and AdoFactoryManager are bare. The factory manager text keeps
/// "Ado" in mixed case, unlike "ADODataControlHelper" and "ADORecordSetHelper", which use capitals.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CreateConnection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetFactory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AdoFactoryManager");
/// <summary>
/// SpecialConstructorLiteral stores "SPECIALCONSTRUCTOR" in capitals with no separator, like
/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC at the end of the class. The word breaks in the
/// field name do not appear in the text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SPECIALCONSTRUCTOR");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.Common.DbConnection");
/// <summary>
/// The command type atoms run as "adCmdUnknown", then three qualified "System.Data.CommandType"
/// members, then "adCmdFile" and "adCmdUnspecified", then the type path. Bare and qualified forms
/// are interleaved, so the group is not a contiguous block of either form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adCmdUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.CommandType.Text");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.CommandType.TableDirect");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.CommandType.StoredProcedure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adCmdFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adCmdUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.CommandType");
/// <summary>
/// Event handler and event args names come in nine pairs, handler first and args second, for
/// MoveComplete, Move, RecordSetChangeComplete, RecordSetChange, RecordChangeComplete,
/// RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset. Worked case: replacing
/// "EventHandler" with "EventArgs" in "MoveEventHandler" gives "MoveEventArgs", the text of the
/// next atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveEventArgs");
/// <summary>
/// The recordset event names spell "RecordSet" with a capital S, while RecordsetLiteral holds
/// "Recordset" and the EndOfRecordset atoms use a lower-case s. NextRecordSetLiteral and
/// AdoRecordSetHelperLiteral use the capital S again, so read each atom's casing from its own text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordSetChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordSetChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordSetChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordSetChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("FieldChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EndOfRecordsetEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EndOfRecordsetEventArgs");
/// <summary>
/// StringParameterTypeLiteral's name ends in TypeLiteral like the qualified-path atoms, yet it
/// stores the bare "StringParameterType"; that suffix does not mean a namespace is present.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("StringParameterType");
/// <summary>
/// The recordset method names from Open through MoveFirst are bare. "Update" is the leading part of
/// "UpdateBatch", "Cancel" leads "CancelUpdate" and "CancelBatch", and "Move" leads "MoveNext",
/// "MovePrevious", "MoveLast" and "MoveFirst". Only a whole-text comparison separates each of these
/// from its longer names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Requery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NextRecordSet");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Update");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UpdateBatch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CancelUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CancelBatch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AddNew");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveNext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MovePrevious");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MoveFirst");
/// <summary>
/// Supports, StayInSync, Status, Seek and Save are bare. "Save" is the leading part of "SaveToFile"
/// above. The bare "Status" shares no dot or "ad" prefix with the ".adStatus" atoms, so it never
/// equals any of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Supports");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("StayInSync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Status");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Seek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Save");
/// <summary>
/// PersistXmlFormatLiteral stores the three-segment path "ADODB.PersistFormatEnum.adPersistXML",
/// which already begins with the text that AdodbLiteral holds alone, so prefixing it with
/// AdodbLiteral would repeat that segment. The text ends in capital "XML" where the field name
/// writes "Xml".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlFormatLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ADODB.PersistFormatEnum.adPersistXML");
/// <summary>
/// "DOMDocument" is the tail of "IXMLDOMDocument", so an ends-with test for the first also matches
/// the second. The texts use capitals where the field names write Dom and Ixml.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DOMDocument");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IxmlDomDocumentLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("IXMLDOMDocument");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Sort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("State");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Source");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RecordCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MaxRecords");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("MarshalOptions");
/// <summary>
/// LockTypeEnum and LockType follow the enum-name-then-property-name order also used by
/// EOFActionEnum/EOFAction, BOFActionEnum/BOFAction, CommandTypeEnum/CommandType and
/// CursorLocationEnum/CursorLocation.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("LockTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("LockType");
/// <summary>
/// GetString and GetRows are bare. GetRowsOptionEnumLiteral holds "ADODB.GetRowsOptionEnum" with
/// its prefix, unlike bare enum names such as "LockTypeEnum" just above, so enum-name atoms appear
/// in both forms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("GetRows");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ADODB.GetRowsOptionEnum");
/// <summary>
/// NegativeOneLiteral is the second integer atom, built from -1L. It and ZeroLiteral below are
/// separate instances from NegativeTwoLiteral, and each holds only the value given in its own
/// initializer.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (-1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Find");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("PageSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("PageCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Filter");
/// <summary>
/// ZeroLiteral is the third and last integer atom, built from 0L. It sits among the recordset names
/// rather than beside the other two integer atoms, so the three are found by their IntegerAtom
/// type, not by position.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (0L);
/// <summary>
/// "Fields" is the leading part of "FieldsHelper" and "FieldsMetadata", so a starts-with test for
/// it matches all three atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Fields");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("EditMode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DataMember");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("DataSource");
/// <summary>
/// CursorType is a bare property name with no enum or member atoms of its own. The next two atoms
/// share the CursorLocation word and close the group whose dotted ".adUse" members sit near the
/// top.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CursorType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CursorLocationEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CursorLocation");
/// <summary>
/// Resync, Delete and Close are bare. "Close" appears inside ".adRsnClose" only as a tail after the
/// dotted prefix, so the two texts never compare equal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Resync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Delete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Close");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CompareBookmarks");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CacheSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Recordset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Clone");
/// <summary>
/// MatchCaseLiteral's "match-case!" differs in form from every other atom: it is lower case,
/// contains a hyphen and ends in an exclamation mark. Unlike the bare names around it, it is not a
/// valid C# identifier.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("match-case!");
/// <summary>
/// DataRowTypeLiteral holds "System.Data.DataRow", the leading part of "System.Data.DataRowState"
/// and of its member paths near the top. Only a whole-text comparison keeps them apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Data.DataRow");
/// <summary>
/// "Bookmark" is the leading part of "BookmarkEnum" and appears inside "CompareBookmarks", so
/// substring tests for it match both of those atoms as well.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Bookmark");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ConnectionString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ActiveConnection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Move");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Cancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ActiveCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AbsolutePosition");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("PositionEnum");
/// <summary>
/// AdodbLiteral holds "ADODB" alone. Worked case: joining it with "." and "GetRowsOptionEnum"
/// rebuilds exactly the text of GetRowsOptionEnumLiteral, yet the class stores both forms as
/// separate atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ADODB");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AbsolutePage");
/// <summary>
/// AdoRecordSetHelperLiteral stores "ADORecordSetHelper", with a capital ADO and a capital S. This
/// matches neither the field name's "Ado" nor the "Recordset" spelling of RecordsetLiteral.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ADORecordSetHelper");
/// <summary>
/// "adFlatBevel" and "ad3DBevel" are bare names. In "ad3DBevel" a digit follows the prefix
/// directly, and the field name Ad3DBevelLiteral keeps it in the same place.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("adFlatBevel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ad3DBevel");
/// <summary>
/// TypeMapsLiteral, InheritanceLiteral and ActiveXToIntrinsicLiteral store single all-capital
/// words, and NoMapLiteral stores the all-lower "nomap". The class applies no case change, so each
/// atom carries exactly the case written here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TYPEMAPS");
/// <summary>
/// VbControlExtenderIntrinsicLiteral's text starts with an underscore and has another before
/// "Intrinsic", both of which the field name omits. "ACTIVEXTOINTRINSIC" below ends in the same
/// word in capitals, so an ordinal ends-with test for "Intrinsic" does not match it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("_VbControlExtender_Intrinsic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("INHERITANCE");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("nomap");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ACTIVEXTOINTRINSIC");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("");
	}
}
