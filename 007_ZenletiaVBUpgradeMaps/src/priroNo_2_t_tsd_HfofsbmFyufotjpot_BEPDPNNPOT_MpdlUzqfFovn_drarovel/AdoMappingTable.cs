/*
 * Holds a shared table of prebuilt s-expression values as public static fields. There are 261
 * compound slots that start out null, followed by 249 atoms, each built once from a fixed literal.
 * Most string atoms carry member names, namespace-qualified .NET type and enum member names, bare
 * ad-prefixed constants and a few upper-case keywords, while three integer atoms carry small fixed
 * numbers. The class has no methods and no instance fields, so its only use is to have its fields
 * read, or assigned, by name from outside. Field initializers run in declaration order when the
 * type is initialized, and none reads another field, so moving lines does not change any value.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_MpdlUzqfFovn_drarovel
{
/// <summary>
/// The attribute only marks the type for runtime serializers. Static fields are never part of an
/// object's serialized state, so serializing an instance writes none of the compound slots or atoms
/// below, and deserializing one restores none of them. That data lives on the type for as long as
/// it stays loaded.
/// </summary>
[Serializable]
public class AdoMappingTable
{
/// <summary>
/// Because every field is static, two instances share exactly the same data, and an instance adds
/// nothing the type does not already expose. Code can read any field as AdoMappingTable.FieldName
/// without constructing anything.
/// </summary>
public AdoMappingTable()
{
}
/// <summary>
/// First of the compound slots, numbered 001 to 261 with no gaps. The explicit null equals the
/// default a static reference field already gets, and no line in this class assigns a slot
/// afterwards, so a reader sees null until an assignment made outside this class has run. The
/// fields are public and not readonly, so an assigned value replaces the slot for every reader in
/// the process. Writes are plain field stores with no locking in this class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping001 = null;
/// <summary>
/// The slots are plain fields, not properties. Reflection must find them with Type.GetField, for
/// example GetField("CompoundMapping002"); Type.GetProperty with the same name returns null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping002 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping003 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping004 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping005 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping006 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping007 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping008 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping009 = null;
/// <summary>
/// The number is zero-padded to three digits so the names sort in numeric order as plain text.
/// "CompoundMapping009" sorts before "CompoundMapping010" because '0' is less than '1' at the first
/// differing character. Unpadded names would put "CompoundMapping10" before "CompoundMapping9",
/// since '1' is less than '9'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping010 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping011 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping012 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping013 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping014 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping015 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping016 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping017 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping018 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping019 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping020 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping021 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping022 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping023 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping024 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping025 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping026 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping027 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping028 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping029 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping030 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping031 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping032 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping033 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping034 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping035 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping036 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping037 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping038 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping039 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping040 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping041 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping042 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping043 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping044 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping045 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping046 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping047 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping048 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping049 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping050 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping051 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping052 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping053 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping054 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping055 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping056 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping057 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping058 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping059 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping060 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping061 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping062 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping063 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping064 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping065 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping066 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping067 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping068 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping069 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping070 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping071 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping072 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping073 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping074 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping075 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping076 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping077 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping078 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping079 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping080 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping081 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping082 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping083 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping084 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping085 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping086 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping087 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping088 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping089 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping090 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping091 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping092 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping093 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping094 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping095 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping096 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping097 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping098 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping099 = null;
/// <summary>
/// At 100 the padded width is still three digits, so "CompoundMapping099" sorts before
/// "CompoundMapping100". That order holds up to 999. A four-digit number such as 1000 would sort
/// between 100 and 101: "CompoundMapping1000" follows "CompoundMapping100" as a longer string with
/// the same start, but precedes "CompoundMapping101" because '0' is less than '1' at the fourth
/// digit.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping100 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping101 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping102 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping103 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping104 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping105 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping106 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping107 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping108 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping109 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping110 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping111 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping112 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping113 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping114 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping115 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping116 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping117 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping118 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping119 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping120 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping121 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping122 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping123 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping124 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping125 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping126 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping127 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping128 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping129 = null;
/// <summary>
/// All 261 slots share one declared type, so any Compound, or any instance of a type derived from
/// it, can be stored in any slot. The slot number alone carries no type information.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping130 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping131 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping132 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping133 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping134 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping135 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping136 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping137 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping138 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping139 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping140 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping141 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping142 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping143 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping144 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping145 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping146 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping147 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping148 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping149 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping150 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping151 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping152 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping153 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping154 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping155 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping156 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping157 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping158 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping159 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping160 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping161 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping162 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping163 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping164 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping165 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping166 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping167 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping168 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping169 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping170 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping171 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping172 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping173 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping174 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping175 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping176 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping177 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping178 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping179 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping180 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping181 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping182 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping183 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping184 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping185 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping186 = null;
/// <summary>
/// The slots are separate fields rather than an array, so there is no access by index. Code that
/// wants slot n must name it directly or build the name, for example "CompoundMapping" +
/// n.ToString("D3"). For n = 187 that gives "CompoundMapping187"; for n = 5 it gives
/// "CompoundMapping005".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping187 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping188 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping190 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping191 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping192 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping193 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping194 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping195 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping196 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping197 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping198 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping199 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping200 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping201 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping202 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping203 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping204 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping205 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping206 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping207 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping208 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping209 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping210 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping211 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping212 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping213 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping214 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping215 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping216 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping217 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping218 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping219 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping220 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping221 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping222 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping223 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping224 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping225 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping226 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping227 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping228 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping229 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping230 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping231 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping232 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping233 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping234 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping235 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping236 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping237 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping238 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping239 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping240 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping242 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping243 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping244 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping245 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping246 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping247 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping248 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping249 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping250 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping251 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping252 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping253 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping254 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping255 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping256 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping257 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping258 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping259 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping260 = null;
/// <summary>
/// This is the last slot, 261. Numbers up to 999 still fit the three-digit padding used by every
/// slot name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping261 = null;
/// <summary>
/// Each atom below is created once when the type initializes, so every reader of a field gets the
/// same instance until someone reassigns the field. These five Lock texts differ from the plain
/// names further down because they start with a dot. On their own they are not identifiers; they
/// only read as a dotted member path after another name, as in "LockTypeEnum" followed by
/// ".LockOptimistic".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlySuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
/// <summary>
/// "WriteLine" and "adWriteLine" differ both in the ad prefix and in the case of the W. String
/// equality in .NET is ordinal and case-sensitive by default, so it treats them, and any other
/// casing variant, as different texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
/// <summary>
/// "Write" is a leading substring of "WriteLine", so a StartsWith("Write") test is also true for
/// WriteLineName's text; only an exact comparison separates the two.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
/// <summary>
/// "Type" is also the ending of texts such as "DbType", "CommandType", "CursorType" and "LockType",
/// so an EndsWith("Type") test matches far more than this atom; only exact equality singles it out.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
/// <summary>
/// This text is a two-segment dotted path rather than a single identifier: splitting it on '.'
/// yields "BaseStream" and "Length". BaseStreamPositionName has the same shape, with "Position" as
/// the second part.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
/// <summary>
/// "SetEOS" ends with the same all-capital "EOS" that EosName holds on its own, so an
/// EndsWith("EOS") check is true for both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
/// <summary>
/// One of the three integer atoms in the class, built from the long literal -2L. The L suffix makes
/// the argument a 64-bit value, and like the string atoms it is a single shared instance created at
/// type initialization.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
/// <summary>
/// "Read", held by ReadName, is a leading substring of both "ReadLine" and "ReadToEnd", so a
/// StartsWith("Read") test cannot tell the three apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
/// <summary>
/// Four encodings each appear twice: once as a dotted static property path on System.Text.Encoding
/// and once as a short name. The spellings do not line up mechanically: UTF7 and UTF8 gain a hyphen
/// ("UTF-7", "UTF-8"), while ASCII and Unicode keep the same text. Stripping the
/// "System.Text.Encoding." prefix therefore turns "System.Text.Encoding.ASCII" into "ASCII", a
/// match, but turns the UTF8 path into "UTF8", which does not equal "UTF-8".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
/// <summary>
/// "Encoding" is the last segment of the "System.Text.Encoding" prefix shared by the four dotted
/// encoding paths above. It is not the last segment of any of those paths themselves.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
/// <summary>
/// A namespace-qualified type name; it does not equal the short name "StreamWriter", so both sides
/// of an ordinal comparison must use the same form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
/// <summary>
/// "Parameters", held by ParametersName, is a leading substring of "ParametersHelper"; only an
/// exact comparison tells the two atoms apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
/// <summary>
/// This text and DbParameterFullName's "System.Data.Common.DbParameter" share a prefix, and the
/// shorter one leads the longer. A StartsWith test on the DbParameter text is therefore also true
/// for this collection name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
/// <summary>
/// An ad-prefixed constant kept bare, without an "ADODB." qualifier. The other ad names in this
/// class use the same style, except the persist-format member, which is fully qualified.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
/// <summary>
/// Each of the four direction texts is the type name held in ParameterDirectionFullName, a dot, and
/// one member name. For example, "System.Data.ParameterDirection" + "." + "Output" gives
/// OutputDirectionFullName's text. Together they cover all four members of
/// System.Data.ParameterDirection: Input, Output, InputOutput and ReturnValue.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnValueDirectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputDirectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
/// <summary>
/// "System.Data.ParameterDirection.Input" is a leading substring of the InputOutput text, so only
/// an exact comparison separates Input from InputOutput.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputOutputDirectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputDirectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
/// <summary>
/// Value, DbType, Size, Scale, ParameterName and Direction are member names of the .NET parameter
/// interfaces. Size and Scale, together with Precision further down, are declared on
/// System.Data.IDbDataParameter, whose full name sits among them. DbType, Direction, ParameterName
/// and Value come from System.Data.IDataParameter, which IDbDataParameter extends.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
/// <summary>
/// The field name ends in NameName because the member itself is ParameterName and the field adds
/// the usual Name suffix; the atom's text is just "ParameterName".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
/// <summary>
/// These texts are the System.Data.ConnectionState type name, a dot and one member name;
/// ConnectionStateFullName holds the bare type name. ConnectionState is a flags enum, so an actual
/// state value can combine bits, while each text here names a single member.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
/// <summary>
/// IsolationLevel member names in the same type-name-dot-member form. ReadUncommitted and
/// ReadCommitted are not prefixes of one another, because the texts diverge at the 'U' and 'C'
/// right after "Read".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
/// <summary>
/// Three ad-prefixed transaction-isolation constants, left bare without "ADODB.". They sit beside
/// the .NET IsolationLevel names but share no text with them, so no string test links the two
/// forms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
/// <summary>
/// Every IsolationLevel member text above begins with this type name followed by a dot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
/// <summary>
/// Refresh, RemoveAt, Count and Add are bare member names. "Add" is also the last segment of
/// FieldsMetadataAddName's text and the start of "AddNew" further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
/// <summary>
/// This text is FieldsMetadataName's text, a dot, and AddName's text: "FieldsMetadata" + "." +
/// "Add". Note the plural "Fields" here against the singular "FieldMetadata." prefix used for
/// DataType, ColumnName and MaxLength below. The two prefixes differ by one letter and do not match
/// each other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
/// <summary>
/// FieldAttributeEnum and DataTypeEnum are enum type names without a namespace, as are
/// CommandTypeEnum, LockTypeEnum, CursorLocationEnum and PositionEnum later on. The .NET full names
/// in this class carry no such Enum suffix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
/// <summary>
/// "FieldsHelper" (plural) and "FieldHelper" (singular, FieldHelperName) differ by one letter, like
/// the FieldsMetadata and FieldMetadata prefixes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
/// <summary>
/// "UnderlyingValue" and "OriginalValue" both end with "Value", so an EndsWith("Value") test is
/// true for both and for ValueName's text as well.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
/// <summary>
/// "GetType" has the same text as the System.Object method that every .NET type inherits, so the
/// text alone does not say which type's member is meant.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
/// <summary>
/// The atom text "DBUtils" uses a capital B, while the field name spells it DbUtilsName; the text,
/// not the field name, is what any comparison sees.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
/// <summary>
/// "GetDBType" also has a capital "DB", whereas DbTypeName and the System.Data.DbType texts use
/// "Db". Under ordinal comparison, "GetDBType" and "GetDbType" are different strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
/// <summary>
/// "NumericScale" ends with "Scale", so an EndsWith("Scale") test also matches ScaleName's text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
/// <summary>
/// "GetChunk" and "AppendChunk" both end with "Chunk". AppendName's text "Append" is also a leading
/// substring of "AppendChunk".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
/// <summary>
/// "ActualSize" ends with "Size", the text SizeName holds alone, and so do "PageSize" and
/// "CacheSize" further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
/// <summary>
/// Nineteen DbType texts follow, each "System.Data.DbType." plus one member name. DbTypeFullName
/// holds the bare type name, which is therefore a leading substring of every one of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
/// <summary>
/// "System.Data.DbType.Int16" is not a prefix of "System.Data.DbType.UInt16", because the texts
/// differ right after the last dot ('I' against 'U'). The same holds for the Int32 and UInt32 pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16FullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32FullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64FullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16FullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32FullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
/// <summary>
/// "System.Data.DbType.Date" is a leading substring of "System.Data.DbType.DateTime", so a
/// StartsWith test on the Date text is true for both. Only exact equality separates Date from
/// DateTime.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
/// <summary>
/// Version, Rollback, Provider, OpenSchema, Mode and IsolationLevel are bare member names.
/// "IsolationLevel" here is the last segment of IsolationLevelFullName's
/// "System.Data.IsolationLevel", not equal to it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
/// <summary>
/// There are four "System.Data.Common." names in this class: DbParameterCollection, DbParameter,
/// DbCommand and DbConnection. All of them start with that namespace text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
/// <summary>
/// "ResetCommandTimeOut" uses a capital O in "TimeOut", as do the two DbConnectionHelper method
/// paths below, while ConnectionTimeoutName uses "Timeout". Under ordinal comparison, "TimeOut" and
/// "Timeout" are different texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
/// <summary>
/// "DbConnectionHelper" is the third dotted segment of the two method paths below. Splitting
/// "UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut" on '.' gives four parts:
/// UpgradeHelpers, DB, DbConnectionHelper and SetCommandTimeOut.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
/// <summary>
/// "CommandType" is a leading substring of "CommandTypeEnum" and the last segment of
/// CommandTypeFullName's "System.Data.CommandType". Only exact comparison tells these three texts
/// apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
/// <summary>
/// "ChangeDatabase" ends with "Database", the text DatabaseName holds alone, so an
/// EndsWith("Database") test is true for both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
/// <summary>
/// "DeEnlist" ends with "Enlist", the text EnlistName holds, so an EndsWith("Enlist") or
/// Contains("Enlist") test is true for both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
/// <summary>
/// "BeginTransaction", "TransactionManager" and "SetCommandTransaction" all contain "Transaction"
/// at different positions: at the end, at the start and at the end after a longer prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
/// <summary>
/// "AdoFactoryManager" spells Ado in mixed case, while ADORecordSetHelperName's text uses
/// all-capital "ADO"; the two prefixes do not match under ordinal comparison.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
/// <summary>
/// "SPECIALCONSTRUCTOR" is all capitals, like "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" at
/// the end of the class. A lower-case or mixed-case spelling would not equal it under ordinal
/// comparison.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
/// <summary>
/// The three .NET CommandType texts cover every member of System.Data.CommandType: Text,
/// StoredProcedure and TableDirect, each as the type name, a dot and the member. The ad-prefixed
/// names beside them (adCmdUnknown, adCmdFile, adCmdUnspecified) are bare constants that share no
/// text with the .NET names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
/// <summary>
/// The event names come in nine handler-and-arguments pairs, each handler listed just before its
/// arguments. In every pair, the handler text is the argument text with "EventArgs" replaced by
/// "EventHandler": "MoveCompleteEventArgs" becomes "MoveCompleteEventHandler".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
/// <summary>
/// "MoveEventHandler" and "MoveCompleteEventHandler" both start with "Move", as do MoveName,
/// MoveNextName and the other Move texts; only the exact text separates them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
/// <summary>
/// "RecordSet" here has a capital S, as in NextRecordSet and ADORecordSetHelper.
/// EndOfRecordsetEventHandler and RecordsetName use a lower-case s, and ordinal comparison treats
/// "RecordSet" and "Recordset" as different.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
/// <summary>
/// "RecordChange" differs from "RecordSetChange" by the inserted "Set", so "RecordChangeEventArgs"
/// is not a substring of "RecordSetChangeEventArgs".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
/// <summary>
/// "Open" is also a leading substring of OpenSchemaName's text, so StartsWith("Open") is true for
/// both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
/// <summary>
/// "Update" leads "UpdateBatch" and ends "CancelUpdate", so Contains("Update") is true for all
/// three of these texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
/// <summary>
/// "CancelUpdate" and "CancelBatch" both begin with "Cancel", the text CancelName holds on its own
/// further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
/// <summary>
/// "AddNew" begins with "Add", so a StartsWith("Add") test also matches AddName's text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
/// <summary>
/// MoveNext, MovePrevious, MoveLast and MoveFirst, together with MoveName further down, all begin
/// with "Move", which is itself the complete text of MoveName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
/// <summary>
/// "Save" is a leading substring of SaveToFileName's text "SaveToFile".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
/// <summary>
/// The only fully qualified ADO enum member in the class. Splitting on '.' gives ADODB,
/// PersistFormatEnum and adPersistXML, and the first segment equals AdodbName's text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistFormatXmlFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
/// <summary>
/// "IXMLDOMDocument" ends with "DOMDocument", so EndsWith("DOMDocument") is true for both atoms;
/// the "XMLDOM" letters are all capitals.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
/// <summary>
/// "LockType" on the next line is a leading substring of "LockTypeEnum", so the exact atom is what
/// separates the enum type name from the member name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
/// <summary>
/// "ADODB.GetRowsOptionEnum" contains "GetRows" right after its "ADODB." qualifier, so
/// Contains("GetRows") is true for both GetRowsName's text and this one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
/// <summary>
/// The second integer atom, from -1L. With MinusTwoValue and ZeroValue, it makes up the three
/// IntegerAtom fields in the class, all built from long literals and each a single shared instance.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
/// <summary>
/// "PageSize" and "PageCount" end with "Size" and "Count", the texts SizeName and CountName hold
/// alone, and share the "Page" prefix with each other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
/// <summary>
/// The third integer atom, built from 0L; like the other two, it is created once at type
/// initialization.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
/// <summary>
/// "Fields" is the leading part of "FieldsMetadata", "FieldsMetadata.Add" and "FieldsHelper", but
/// not of the singular "FieldMetadata." or "FieldHelper" texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
/// <summary>
/// "EOF" and BofName's "BOF" are three capitals each and differ only in their first letter, while
/// "EOS" differs from "EOF" only in its last.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
/// <summary>
/// "CursorLocation" on the next line is a leading substring of "CursorLocationEnum", so only the
/// exact atom separates the property name from the enum type name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
/// <summary>
/// "CompareBookmarks" contains "Bookmark", BookmarkName's text, followed by an "s", so
/// Contains("Bookmark") is true for both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
/// <summary>
/// "match-case!" contains a hyphen and an exclamation mark, neither of which C# or VB allows in an
/// identifier. Its text therefore cannot equal any of the member-name atoms in this class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
/// <summary>
/// "ConnectionString" and "ActiveConnection" both contain "Connection". ActiveCommandName's
/// "ActiveCommand" shares the "Active" prefix with ActiveConnection.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
/// <summary>
/// "AbsolutePosition" and "AbsolutePage" share the prefix "AbsoluteP" and diverge at the next
/// letter. "PositionEnum" between them is one of the bare Enum-suffixed type names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
/// <summary>
/// "ADODB" alone is the first dotted segment of the persist-format text and of
/// "ADODB.GetRowsOptionEnum".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
/// <summary>
/// "ADORecordSetHelper" has "ADO" in capitals and "RecordSet" with a capital S. Neither part
/// matches the mixed-case "Ado" of AdoFactoryManager or the lower-case s of "Recordset".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
/// <summary>
/// "adFlatBevel" and "ad3DBevel" both end with "Bevel". In the second, a digit follows the ad
/// prefix, which is still a legal identifier because the digit is not the first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
/// <summary>
/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all capitals, while "nomap" among them is
/// all lower case. Under ordinal comparison, "nomap" equals neither "NOMAP" nor "NoMap".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
/// <summary>
/// "_VbControlExtender_Intrinsic" begins with an underscore, which both C# and VB accept at the
/// start of an identifier. "Intrinsic" also appears inside "ACTIVEXTOINTRINSIC", but in a different
/// case, so a case-sensitive Contains("Intrinsic") is true only for this text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
}
