/*
 * Supplies a fixed catalogue of LocId values whose keys are "BOTNAME_" followed by a number, each
 * exposed as a public static get-only property on a single class. Each getter builds a new LocId
 * from a string literal that matches the property's own name. Reading Botnames.BOTNAME_42
 * therefore yields a LocId built from "BOTNAME_42". The class holds no fields, no cache and no
 * static constructor, so properties can be read in any order, any number of times and from any
 * thread without touching shared state here. Each getter and the constructor carry NoInlining, so
 * every access stays a real method call.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Math;

using System.Runtime.CompilerServices;

namespace Strings
{
    /// <summary>
    /// Holds 271 static properties and one public constructor, with no fields. C# does not allow
    /// static members to be reached through an instance reference, so callers always write
    /// Botnames.NAME; an object made with new Botnames() gives no route to these properties.
    /// </summary>
    public class Botnames
    {
        /// <summary>
        /// Reading Botnames.BOTNAME_215 calls this getter, which returns new LocId("BOTNAME_215").
        /// Only the literal is passed to LocId. Renaming the property changes how callers refer to
        /// it but not the key they receive, while editing the literal changes the key for every
        /// caller at once. Every property below repeats this one-line shape with its own name and
        /// matching literal.
        /// </summary>
        public static LocId BOTNAME_215 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_215"); } }
        /// <summary>
        /// Properties are listed in no numeric order: BOTNAME_215 comes first and BOTNAME_14
        /// second, the lowest number, BOTNAME_1, sits far down the list, and the highest,
        /// BOTNAME_271, is near the end. Find an entry by searching for its exact name, not by
        /// counting position. A new entry can go anywhere in the class.
        /// </summary>
        public static LocId BOTNAME_14 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_14"); } }
        /// <summary>
        /// NoInlining is placed on the get accessor, which is the method the compiler produces for
        /// the property. It stops the JIT from folding the LocId construction into each caller, so
        /// the getter always runs as its own call and shows up as its own frame in stack traces and
        /// profilers.
        /// </summary>
        public static LocId BOTNAME_225 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_225"); } }
        public static LocId BOTNAME_188 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_188"); } }
        public static LocId BOTNAME_101 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_101"); } }
        public static LocId BOTNAME_66 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_66"); } }
        public static LocId BOTNAME_103 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_103"); } }
        public static LocId BOTNAME_130 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_130"); } }
        public static LocId BOTNAME_134 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_134"); } }
        /// <summary>
        /// No setter is declared, so an assignment such as Botnames.BOTNAME_141 = x fails to
        /// compile. The set of keys and the value each property yields are fixed in this source and
        /// cannot be replaced at run time.
        /// </summary>
        public static LocId BOTNAME_141 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_141"); } }
        public static LocId BOTNAME_254 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_254"); } }
        public static LocId BOTNAME_119 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_119"); } }
        public static LocId BOTNAME_116 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_116"); } }
        public static LocId BOTNAME_146 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_146"); } }
        public static LocId BOTNAME_151 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_151"); } }
        public static LocId BOTNAME_185 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_185"); } }
        public static LocId BOTNAME_240 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_240"); } }
        public static LocId BOTNAME_234 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_234"); } }
        /// <summary>
        /// These are properties, not constants. An expression such as Botnames.BOTNAME_39 is
        /// therefore not a compile-time constant and cannot be used as a switch case label, an
        /// attribute argument or a default parameter value. Code that needs one of those must work
        /// with the value obtained at run time.
        /// </summary>
        public static LocId BOTNAME_39 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_39"); } }
        public static LocId BOTNAME_135 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_135"); } }
        public static LocId BOTNAME_168 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_168"); } }
        public static LocId BOTNAME_99 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_99"); } }
        public static LocId BOTNAME_115 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_115"); } }
        public static LocId BOTNAME_65 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_65"); } }
        public static LocId BOTNAME_143 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_143"); } }
        public static LocId BOTNAME_156 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_156"); } }
        public static LocId BOTNAME_127 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_127"); } }
        public static LocId BOTNAME_139 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_139"); } }
        public static LocId BOTNAME_173 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_173"); } }
        /// <summary>
        /// There is no backing field, so two reads of BOTNAME_193 run the LocId constructor twice.
        /// A caller that uses the same value many times, for example inside a loop, can read it
        /// once into a local to avoid repeated construction.
        /// </summary>
        public static LocId BOTNAME_193 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_193"); } }
        public static LocId BOTNAME_160 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_160"); } }
        public static LocId BOTNAME_192 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_192"); } }
        public static LocId BOTNAME_72 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_72"); } }
        public static LocId BOTNAME_179 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_179"); } }
        public static LocId BOTNAME_222 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_222"); } }
        public static LocId BOTNAME_88 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_88"); } }
        public static LocId BOTNAME_224 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_224"); } }
        public static LocId BOTNAME_249 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_249"); } }
        public static LocId BOTNAME_253 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_253"); } }
        public static LocId BOTNAME_121 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_121"); } }
        /// <summary>
        /// BOTNAME_270 sits here, well away from BOTNAME_271 near the end of the class.
        /// Neighbouring numbers are not neighbouring lines anywhere in this list, so look up a
        /// specific key by searching for its name.
        /// </summary>
        public static LocId BOTNAME_270 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_270"); } }
        public static LocId BOTNAME_166 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_166"); } }
        public static LocId BOTNAME_228 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_228"); } }
        public static LocId BOTNAME_178 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_178"); } }
        public static LocId BOTNAME_17 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_17"); } }
        /// <summary>
        /// The literal is exactly "BOTNAME_9", with no padding zeros; every key in this class uses
        /// the unpadded form. A new entry should follow the same form so that its name sorts and
        /// searches like the existing ones.
        /// </summary>
        public static LocId BOTNAME_9 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_9"); } }
        /// <summary>
        /// BOTNAME_109 differs from BOTNAME_9 just above only by its leading digits. When a literal
        /// is copied from a nearby line to make a new entry, check that the digits in the literal
        /// match the digits in the property name.
        /// </summary>
        public static LocId BOTNAME_109 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_109"); } }
        public static LocId BOTNAME_30 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_30"); } }
        public static LocId BOTNAME_7 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_7"); } }
        public static LocId BOTNAME_167 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_167"); } }
        public static LocId BOTNAME_233 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_233"); } }
        public static LocId BOTNAME_267 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_267"); } }
        public static LocId BOTNAME_177 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_177"); } }
        public static LocId BOTNAME_125 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_125"); } }
        public static LocId BOTNAME_164 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_164"); } }
        public static LocId BOTNAME_236 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_236"); } }
        public static LocId BOTNAME_246 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_246"); } }
        public static LocId BOTNAME_250 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_250"); } }
        public static LocId BOTNAME_244 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_244"); } }
        public static LocId BOTNAME_86 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_86"); } }
        public static LocId BOTNAME_149 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_149"); } }
        public static LocId BOTNAME_122 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_122"); } }
        public static LocId BOTNAME_157 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_157"); } }
        public static LocId BOTNAME_90 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_90"); } }
        public static LocId BOTNAME_97 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_97"); } }
        public static LocId BOTNAME_226 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_226"); } }
        public static LocId BOTNAME_63 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_63"); } }
        public static LocId BOTNAME_84 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_84"); } }
        public static LocId BOTNAME_208 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_208"); } }
        public static LocId BOTNAME_214 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_214"); } }
        public static LocId BOTNAME_108 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_108"); } }
        public static LocId BOTNAME_83 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_83"); } }
        public static LocId BOTNAME_40 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_40"); } }
        public static LocId BOTNAME_61 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_61"); } }
        public static LocId BOTNAME_41 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_41"); } }
        public static LocId BOTNAME_212 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_212"); } }
        public static LocId BOTNAME_220 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_220"); } }
        public static LocId BOTNAME_69 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_69"); } }
        public static LocId BOTNAME_35 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_35"); } }
        /// <summary>
        /// The compiler rejects two properties with the same name, but it does not check literals.
        /// Two differently named properties could pass the same string to LocId and silently yield
        /// the same key, so each new literal must be kept unique by hand.
        /// </summary>
        public static LocId BOTNAME_21 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_21"); } }
        public static LocId BOTNAME_142 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_142"); } }
        public static LocId BOTNAME_211 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_211"); } }
        public static LocId BOTNAME_28 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_28"); } }
        public static LocId BOTNAME_203 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_203"); } }
        public static LocId BOTNAME_174 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_174"); } }
        public static LocId BOTNAME_189 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_189"); } }
        public static LocId BOTNAME_196 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_196"); } }
        public static LocId BOTNAME_36 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_36"); } }
        public static LocId BOTNAME_216 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_216"); } }
        public static LocId BOTNAME_51 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_51"); } }
        public static LocId BOTNAME_118 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_118"); } }
        public static LocId BOTNAME_124 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_124"); } }
        public static LocId BOTNAME_247 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_247"); } }
        public static LocId BOTNAME_238 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_238"); } }
        public static LocId BOTNAME_81 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_81"); } }
        public static LocId BOTNAME_50 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_50"); } }
        public static LocId BOTNAME_264 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_264"); } }
        public static LocId BOTNAME_128 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_128"); } }
        public static LocId BOTNAME_96 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_96"); } }
        public static LocId BOTNAME_191 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_191"); } }
        public static LocId BOTNAME_243 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_243"); } }
        public static LocId BOTNAME_170 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_170"); } }
        public static LocId BOTNAME_256 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_256"); } }
        public static LocId BOTNAME_195 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_195"); } }
        /// <summary>
        /// C# string literals are interned by the runtime. Each call to this getter hands LocId the
        /// same string instance for "BOTNAME_2", and what varies between calls is only the LocId
        /// produced.
        /// </summary>
        public static LocId BOTNAME_2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_2"); } }
        public static LocId BOTNAME_251 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_251"); } }
        public static LocId BOTNAME_73 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_73"); } }
        public static LocId BOTNAME_260 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_260"); } }
        public static LocId BOTNAME_229 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_229"); } }
        public static LocId BOTNAME_43 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_43"); } }
        public static LocId BOTNAME_49 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_49"); } }
        public static LocId BOTNAME_242 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_242"); } }
        public static LocId BOTNAME_206 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_206"); } }
        public static LocId BOTNAME_110 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_110"); } }
        public static LocId BOTNAME_175 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_175"); } }
        public static LocId BOTNAME_161 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_161"); } }
        public static LocId BOTNAME_15 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_15"); } }
        public static LocId BOTNAME_3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_3"); } }
        public static LocId BOTNAME_31 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_31"); } }
        /// <summary>
        /// Like every entry, this getter has no parameters and no branches. Its result depends on
        /// nothing but the literal "BOTNAME_71", so the same LocId contents come back for every
        /// caller, at every call and on every thread.
        /// </summary>
        public static LocId BOTNAME_71 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_71"); } }
        public static LocId BOTNAME_105 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_105"); } }
        public static LocId BOTNAME_106 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_106"); } }
        public static LocId BOTNAME_165 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_165"); } }
        public static LocId BOTNAME_19 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_19"); } }
        public static LocId BOTNAME_181 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_181"); } }
        public static LocId BOTNAME_147 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_147"); } }
        public static LocId BOTNAME_111 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_111"); } }
        public static LocId BOTNAME_201 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_201"); } }
        public static LocId BOTNAME_202 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_202"); } }
        public static LocId BOTNAME_112 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_112"); } }
        public static LocId BOTNAME_183 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_183"); } }
        public static LocId BOTNAME_200 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_200"); } }
        public static LocId BOTNAME_67 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_67"); } }
        public static LocId BOTNAME_78 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_78"); } }
        public static LocId BOTNAME_57 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_57"); } }
        public static LocId BOTNAME_172 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_172"); } }
        public static LocId BOTNAME_74 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_74"); } }
        public static LocId BOTNAME_265 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_265"); } }
        public static LocId BOTNAME_180 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_180"); } }
        /// <summary>
        /// A file that adds using static Strings.Botnames can refer to this member as BOTNAME_24
        /// without the class prefix. The getter, its NoInlining call and its new LocId are
        /// unchanged by that shorter form.
        /// </summary>
        public static LocId BOTNAME_24 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_24"); } }
        public static LocId BOTNAME_197 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_197"); } }
        public static LocId BOTNAME_54 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_54"); } }
        public static LocId BOTNAME_190 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_190"); } }
        public static LocId BOTNAME_38 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_38"); } }
        public static LocId BOTNAME_92 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_92"); } }
        public static LocId BOTNAME_16 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_16"); } }
        public static LocId BOTNAME_62 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_62"); } }
        public static LocId BOTNAME_48 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_48"); } }
        public static LocId BOTNAME_120 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_120"); } }
        public static LocId BOTNAME_53 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_53"); } }
        public static LocId BOTNAME_136 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_136"); } }
        public static LocId BOTNAME_186 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_186"); } }
        public static LocId BOTNAME_199 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_199"); } }
        public static LocId BOTNAME_20 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_20"); } }
        public static LocId BOTNAME_227 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_227"); } }
        public static LocId BOTNAME_261 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_261"); } }
        public static LocId BOTNAME_42 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_42"); } }
        public static LocId BOTNAME_140 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_140"); } }
        public static LocId BOTNAME_152 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_152"); } }
        public static LocId BOTNAME_266 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_266"); } }
        public static LocId BOTNAME_13 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_13"); } }
        public static LocId BOTNAME_205 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_205"); } }
        public static LocId BOTNAME_55 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_55"); } }
        public static LocId BOTNAME_223 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_223"); } }
        public static LocId BOTNAME_107 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_107"); } }
        /// <summary>
        /// BOTNAME_1, the lowest number in the class, appears here rather than at the top. There is
        /// no entry for zero; counting starts at one, and the highest number matches the count of
        /// 271 properties.
        /// </summary>
        public static LocId BOTNAME_1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_1"); } }
        public static LocId BOTNAME_100 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_100"); } }
        public static LocId BOTNAME_6 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_6"); } }
        public static LocId BOTNAME_85 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_85"); } }
        public static LocId BOTNAME_150 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_150"); } }
        public static LocId BOTNAME_198 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_198"); } }
        public static LocId BOTNAME_219 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_219"); } }
        public static LocId BOTNAME_47 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_47"); } }
        public static LocId BOTNAME_262 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_262"); } }
        public static LocId BOTNAME_163 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_163"); } }
        public static LocId BOTNAME_194 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_194"); } }
        public static LocId BOTNAME_76 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_76"); } }
        public static LocId BOTNAME_182 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_182"); } }
        public static LocId BOTNAME_18 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_18"); } }
        public static LocId BOTNAME_158 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_158"); } }
        public static LocId BOTNAME_23 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_23"); } }
        public static LocId BOTNAME_255 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_255"); } }
        public static LocId BOTNAME_133 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_133"); } }
        public static LocId BOTNAME_187 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_187"); } }
        public static LocId BOTNAME_204 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_204"); } }
        public static LocId BOTNAME_95 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_95"); } }
        public static LocId BOTNAME_117 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_117"); } }
        public static LocId BOTNAME_245 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_245"); } }
        public static LocId BOTNAME_87 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_87"); } }
        /// <summary>
        /// Reflection over the public static properties of Botnames lists these entries, but the
        /// runtime does not promise to return them in declaration order. Code that builds a list
        /// from reflection should sort or key by name, not rely on position.
        /// </summary>
        public static LocId BOTNAME_138 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_138"); } }
        public static LocId BOTNAME_263 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_263"); } }
        public static LocId BOTNAME_10 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_10"); } }
        public static LocId BOTNAME_114 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_114"); } }
        public static LocId BOTNAME_184 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_184"); } }
        public static LocId BOTNAME_132 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_132"); } }
        public static LocId BOTNAME_82 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_82"); } }
        public static LocId BOTNAME_209 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_209"); } }
        public static LocId BOTNAME_89 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_89"); } }
        public static LocId BOTNAME_230 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_230"); } }
        public static LocId BOTNAME_37 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_37"); } }
        public static LocId BOTNAME_237 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_237"); } }
        public static LocId BOTNAME_34 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_34"); } }
        public static LocId BOTNAME_94 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_94"); } }
        public static LocId BOTNAME_221 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_221"); } }
        public static LocId BOTNAME_259 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_259"); } }
        public static LocId BOTNAME_113 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_113"); } }
        public static LocId BOTNAME_46 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_46"); } }
        public static LocId BOTNAME_169 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_169"); } }
        public static LocId BOTNAME_126 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_126"); } }
        public static LocId BOTNAME_12 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_12"); } }
        public static LocId BOTNAME_235 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_235"); } }
        public static LocId BOTNAME_80 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_80"); } }
        public static LocId BOTNAME_176 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_176"); } }
        public static LocId BOTNAME_79 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_79"); } }
        public static LocId BOTNAME_159 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_159"); } }
        public static LocId BOTNAME_8 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_8"); } }
        public static LocId BOTNAME_45 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_45"); } }
        public static LocId BOTNAME_33 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_33"); } }
        public static LocId BOTNAME_241 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_241"); } }
        /// <summary>
        /// Any edit to a single entry touches only that one-line getter. No other member reads it,
        /// and nothing in this class depends on the order or count of properties, so entries can be
        /// added, removed or moved independently.
        /// </summary>
        public static LocId BOTNAME_98 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_98"); } }
        public static LocId BOTNAME_123 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_123"); } }
        public static LocId BOTNAME_218 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_218"); } }
        public static LocId BOTNAME_32 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_32"); } }
        public static LocId BOTNAME_131 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_131"); } }
        public static LocId BOTNAME_231 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_231"); } }
        public static LocId BOTNAME_257 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_257"); } }
        public static LocId BOTNAME_5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_5"); } }
        public static LocId BOTNAME_248 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_248"); } }
        public static LocId BOTNAME_269 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_269"); } }
        public static LocId BOTNAME_213 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_213"); } }
        public static LocId BOTNAME_153 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_153"); } }
        public static LocId BOTNAME_64 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_64"); } }
        public static LocId BOTNAME_75 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_75"); } }
        public static LocId BOTNAME_252 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_252"); } }
        public static LocId BOTNAME_52 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_52"); } }
        public static LocId BOTNAME_93 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_93"); } }
        public static LocId BOTNAME_26 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_26"); } }
        public static LocId BOTNAME_59 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_59"); } }
        public static LocId BOTNAME_258 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_258"); } }
        /// <summary>
        /// Removing an entry such as BOTNAME_4 turns every Botnames.BOTNAME_4 reference elsewhere
        /// into a compile error. Changing only its literal compiles cleanly and quietly changes the
        /// key those callers get.
        /// </summary>
        public static LocId BOTNAME_4 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_4"); } }
        public static LocId BOTNAME_60 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_60"); } }
        public static LocId BOTNAME_25 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_25"); } }
        public static LocId BOTNAME_22 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_22"); } }
        public static LocId BOTNAME_68 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_68"); } }
        public static LocId BOTNAME_207 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_207"); } }
        public static LocId BOTNAME_217 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_217"); } }
        public static LocId BOTNAME_27 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_27"); } }
        public static LocId BOTNAME_145 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_145"); } }
        public static LocId BOTNAME_171 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_171"); } }
        public static LocId BOTNAME_239 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_239"); } }
        public static LocId BOTNAME_102 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_102"); } }
        public static LocId BOTNAME_137 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_137"); } }
        public static LocId BOTNAME_148 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_148"); } }
        public static LocId BOTNAME_232 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_232"); } }
        /// <summary>
        /// BOTNAME_271 is the highest number in the class. Its getter has the same shape and
        /// NoInlining mark as every other entry.
        /// </summary>
        public static LocId BOTNAME_271 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_271"); } }
        public static LocId BOTNAME_155 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_155"); } }
        public static LocId BOTNAME_56 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_56"); } }
        public static LocId BOTNAME_77 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_77"); } }
        public static LocId BOTNAME_144 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_144"); } }
        public static LocId BOTNAME_104 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_104"); } }
        public static LocId BOTNAME_162 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_162"); } }
        public static LocId BOTNAME_11 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_11"); } }
        public static LocId BOTNAME_129 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_129"); } }
        public static LocId BOTNAME_154 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_154"); } }
        public static LocId BOTNAME_210 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_210"); } }
        public static LocId BOTNAME_29 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_29"); } }
        public static LocId BOTNAME_70 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_70"); } }
        public static LocId BOTNAME_91 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_91"); } }
        public static LocId BOTNAME_58 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_58"); } }
        public static LocId BOTNAME_268 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_268"); } }
        /// <summary>
        /// BOTNAME_44 is the last property declared; the numbering gives no hint of where an entry
        /// sits.
        /// </summary>
        public static LocId BOTNAME_44 { [MethodImpl(MethodImplOptions.NoInlining)] get { return new LocId("BOTNAME_44"); } }

        /// <summary>
        /// The constructor is public and has an empty body, so creating an instance runs only the
        /// base object construction and sets up no data. NoInlining keeps it a separate call like
        /// the getters. Because the class is not declared static, new Botnames() is allowed,
        /// although every member that yields a LocId is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Botnames()
        {
        }
    }
}
