/*
 * Holds the static lookup data for the class that implements ILorrelinApi and declares the class
 * that implements ILorrelinYazmaApi. The first class gets two kinds of static readonly fields. One
 * kind is parameter attribute providers, each wrapping its own empty Dictionary<Type, object[]>.
 * The other is Type arrays that list a method's parameter types in declared order, every one
 * ending with CancellationToken. Static initializers run once, before first use, so every instance
 * shares the same providers and arrays. The second class is built from an HttpClient and an
 * IRequestBuilder and keeps the builder's RefitSettings alongside them.
 */
namespace Refit.Implementation
{
    using System;
    using System.Net.Http;

    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using Refit;

    internal static partial class Generated
    {
        sealed partial class MineDorApiClientILorrelinApi
            : global::MineDor.Api.Client.ILorrelinApi
        {
            /// <summary>
            /// Refit's GeneratedParameterAttributeProvider answers attribute queries for one method
            /// parameter from the dictionary it is given, keyed by attribute type; here that
            /// dictionary is empty, so no attribute type has an entry for the parameter this field
            /// describes.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// The numeric suffix only keeps field names unique where a name fragment repeats; the
            /// id fragment runs from no suffix through 49. Each constructor call builds a separate
            /// provider over a separate dictionary, so this field and ______idAttributeProvider
            /// share nothing.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// kalemId is used as it stands; its map is empty like the id providers, and
            /// ______kalemIdAttributeProvider0 further down is a second, independent instance.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______kalemIdAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider2 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider3 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider4 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider5 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// mesajId provider; ______mesajIdAttributeProvider0 later in the list is a distinct
            /// object with its own empty dictionary.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______mesajIdAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Each ______typeParameters array lists parameter types in declaration order; this one
            /// describes (string, CancellationToken). A reflection lookup by types, such as
            /// Type.GetMethod(name, types), matches only when count, order and every type agree
            /// exactly, so reordering or dropping an element changes which method, if any, is
            /// found.
            /// </summary>
            private static readonly System.Type[] ______typeParameters = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Four entries: int, string, string, CancellationToken. A method declared as (string,
            /// int, string, CancellationToken) would not match this array even though it uses the
            /// same types, because position matters.
            /// </summary>
            private static readonly System.Type[] ______typeParameters0 = new System.Type[] { typeof(int), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Compared with ______typeParameters0 this drops one string, giving (int, string,
            /// CancellationToken); arrays that differ by a single element describe different
            /// signatures and cannot be swapped for each other.
            /// </summary>
            private static readonly System.Type[] ______typeParameters1 = new System.Type[] { typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Providers id6 through id9 sit back to back and differ only in field name; none of
            /// them holds any attribute entries.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider6 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider7 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider8 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider9 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Provider for the rol fragment; ______rolAttributeProvider0 and
            /// ______rolAttributeProvider1 follow later as separate instances.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______rolAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// anahtar appears once among the providers, with no numbered sibling; its map is empty
            /// like the rest.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______anahtarAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Nullable&lt;bool&gt; is a different Type from bool, so (string, bool?,
            /// CancellationToken) only describes a parameter declared as bool?; a plain bool
            /// parameter needs typeof(bool), as used in ______typeParameters55.
            /// </summary>
            private static readonly System.Type[] ______typeParameters2 = new System.Type[] { typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters3 = new System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Five entries, (int, string, string, bool?, CancellationToken): the shape of
            /// ______typeParameters0 with a nullable flag inserted before the token.
            /// </summary>
            private static readonly System.Type[] ______typeParameters4 = new System.Type[] { typeof(int), typeof(string), typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Both Nullable&lt;int&gt; and Nullable&lt;bool&gt; appear: (string, int?, bool?,
            /// CancellationToken). typeof(int?) and typeof(int) are distinct Type objects, so an
            /// int parameter declared without the question mark would not match.
            /// </summary>
            private static readonly System.Type[] ______typeParameters5 = new System.Type[] { typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// kod provider; the kod fragment recurs with suffixes 0, 1 and 2, each a separate
            /// empty-map instance.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______kodAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______kodAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Same contents as ______typeParameters and ______typeParameters7 through 9, yet each
            /// field is its own array object; equal contents do not make them one instance, and
            /// reference comparison between them is false.
            /// </summary>
            private static readonly System.Type[] ______typeParameters6 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters7 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters8 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters9 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (string, string, bool?, CancellationToken): two strings followed by a nullable flag.
            /// </summary>
            private static readonly System.Type[] ______typeParameters10 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Five entries, (string, int, string, string, CancellationToken);
            /// ______typeParameters17 holds the identical sequence.
            /// </summary>
            private static readonly System.Type[] ______typeParameters11 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Six entries, string and int followed by three strings and the token;
            /// ______typeParameters13 repeats it exactly.
            /// </summary>
            private static readonly System.Type[] ______typeParameters12 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters13 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// The only entry before the token is bool?, so the described method's single non-token
            /// argument may be null; ______typeParameters72 has the same contents.
            /// </summary>
            private static readonly System.Type[] ______typeParameters14 = new System.Type[] { typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters15 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Seven entries: three strings, int?, string, int?, then the token. Counting from 0,
            /// the int? values are at positions 3 and 5; swapping either with the string at 4 would
            /// describe a different signature.
            /// </summary>
            private static readonly System.Type[] ______typeParameters16 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters17 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters18 = new System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (string, int?, int?, CancellationToken): both numbers are nullable, unlike
            /// ______typeParameters20 where they are plain int.
            /// </summary>
            private static readonly System.Type[] ______typeParameters19 = new System.Type[] { typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Two non-nullable ints in a row, (string, int, int, string, CancellationToken);
            /// ______typeParameters25 has the same sequence.
            /// </summary>
            private static readonly System.Type[] ______typeParameters20 = new System.Type[] { typeof(string), typeof(int), typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Nullable then plain int, (string, int?, int, CancellationToken): only the first of
            /// the two numbers is declared nullable.
            /// </summary>
            private static readonly System.Type[] ______typeParameters21 = new System.Type[] { typeof(string), typeof(global::System.Nullable<int>), typeof(int), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters22 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters23 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// guid provider; ______guidAttributeProvider0 later is a separate one.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______guidAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// seri and sira providers often sit together, as here and at seri0/sira1, seri1/sira2
            /// and seri2/sira4, but each name fragment keeps its own suffix counter, so paired
            /// fields need not share a number.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______seriAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters24 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters25 = new System.Type[] { typeof(string), typeof(int), typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (int, CancellationToken); ______typeParameters27 and ______typeParameters54 hold
            /// identical contents in separate arrays.
            /// </summary>
            private static readonly System.Type[] ______typeParameters26 = new System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters27 = new System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (string, bool?, CancellationToken), the same contents as ______typeParameters2.
            /// </summary>
            private static readonly System.Type[] ______typeParameters28 = new System.Type[] { typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters29 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters30 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Four strings then the token; ______typeParameters38 and ______typeParameters43 carry
            /// the same sequence.
            /// </summary>
            private static readonly System.Type[] ______typeParameters31 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Five strings then the token, the longest list here made only of strings before the
            /// CancellationToken.
            /// </summary>
            private static readonly System.Type[] ______typeParameters32 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters33 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters34 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// sira0 stands alone with no seri provider beside it, which shows the sira counter
            /// advancing independently of seri.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters35 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters36 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______seriAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Six entries, (string, string, string, int?, int?, CancellationToken), with both
            /// numbers nullable.
            /// </summary>
            private static readonly System.Type[] ______typeParameters37 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters38 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters39 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters40 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (string, string, int, CancellationToken): the int sits third here, while in
            /// ______typeParameters3 it sits second, so the two describe different signatures.
            /// </summary>
            private static readonly System.Type[] ______typeParameters41 = new System.Type[] { typeof(string), typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters42 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters43 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters44 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters45 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters46 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters47 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters48 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters49 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters50 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters51 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters52 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters53 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Providers and arrays are interleaved; static initializers run in textual order, but
            /// every initializer here is an independent constructor call or array literal, so that
            /// order has no effect on any value.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider10 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters54 = new System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// typeof(bool), not bool?, so this describes a required flag; a method with a bool?
            /// parameter in that position corresponds to ______typeParameters14 instead.
            /// </summary>
            private static readonly System.Type[] ______typeParameters55 = new System.Type[] { typeof(bool), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______seriAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider2 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters56 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Six entries alternating string and int for the first four positions: (string, int,
            /// string, int, string, CancellationToken).
            /// </summary>
            private static readonly System.Type[] ______typeParameters57 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters58 = new System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______guidAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters59 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters60 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// (string, int?, string, bool?, CancellationToken): nullable values in the second and
            /// fourth positions.
            /// </summary>
            private static readonly System.Type[] ______typeParameters61 = new System.Type[] { typeof(string), typeof(global::System.Nullable<int>), typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider11 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// orderId provider; the orderId fragment recurs with suffixes 0, 1 and 2.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______orderIdAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Nine entries: five strings, bool?, two plain ints, and the token; the trailing ints
            /// are non-nullable, so the described method declares them without a question mark.
            /// </summary>
            private static readonly System.Type[] ______typeParameters62 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Nullable<bool>), typeof(int), typeof(int), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______orderIdAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters63 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// prefix provider, the only one with that name fragment.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______prefixAttributeProvider = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters64 = new System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters65 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters66 = new System.Type[] { typeof(string), typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______orderIdAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters67 = new System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Nine entries like ______typeParameters62 but with six strings and no bool? before
            /// the two ints.
            /// </summary>
            private static readonly System.Type[] ______typeParameters68 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider12 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// ______typeParameters69, 70, 71 and 74 all hold (int?, CancellationToken), each as
            /// its own array.
            /// </summary>
            private static readonly System.Type[] ______typeParameters69 = new System.Type[] { typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters70 = new System.Type[] { typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters71 = new System.Type[] { typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider13 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters72 = new System.Type[] { typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters73 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters74 = new System.Type[] { typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider14 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Mixes long and Nullable&lt;long&gt;: (long, long?, long?, int?, CancellationToken).
            /// typeof(long) and typeof(int) are distinct, so a method whose first parameter is int
            /// would not match this list.
            /// </summary>
            private static readonly System.Type[] ______typeParameters75 = new System.Type[] { typeof(long), typeof(global::System.Nullable<long>), typeof(global::System.Nullable<long>), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters76 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider15 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider16 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider17 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider18 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters77 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// kod1, the third kod provider after the unsuffixed one and kod0.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______kodAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters78 = new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters79 = new System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Eleven entries, the longest array here: two strings, then int?, bool?, int?, string,
            /// bool?, int?, int?, bool?, and the token. Counting from 0, the lone inner string is
            /// at position 5; moving it shifts every type after it.
            /// </summary>
            private static readonly System.Type[] ______typeParameters80 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<bool>), typeof(global::System.Nullable<int>), typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters81 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken) };
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider19 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            private static readonly System.Type[] ______typeParameters82 = new System.Type[] { typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters83 = new System.Type[] { typeof(string), typeof(global::System.Nullable<bool>), typeof(string), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            private static readonly System.Type[] ______typeParameters84 = new System.Type[] { typeof(int), typeof(string), typeof(string), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<bool>), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// rol0, the second rol provider; its map is empty like the first.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______rolAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider20 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______mesajIdAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider3 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider21 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider22 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______seriAttributeProvider2 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______siraAttributeProvider4 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// orderId2, the fourth orderId provider; it holds no attributes.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______orderIdAttributeProvider2 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider23 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider24 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider25 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider26 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider27 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider28 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// The first entry is Refit's StreamPart, which wraps a Stream together with a file
            /// name and content type for multipart bodies; this is the only array whose first
            /// element is not a primitive, string or Nullable.
            /// </summary>
            private static readonly System.Type[] ______typeParameters85 = new System.Type[] { typeof(global::Refit.StreamPart), typeof(global::System.Threading.CancellationToken) };
            /// <summary>
            /// Providers id29 through id43 form an unbroken run of fifteen; like all providers here
            /// they carry empty maps, so none of them reports any attribute.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider29 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider30 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider31 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider32 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider33 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider34 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider35 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider36 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider37 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider38 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider39 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider40 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider41 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider42 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider43 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// rol1 and kod2 follow the id run; each fragment counts on its own, so rol1 is the
            /// third rol provider and kod2 the fourth kod provider.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______rolAttributeProvider1 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______kodAttributeProvider2 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider44 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider45 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// kalemId0, the second kalemId provider, independent of
            /// ______kalemIdAttributeProvider.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______kalemIdAttributeProvider0 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider46 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider47 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider48 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
            /// <summary>
            /// Closes the id run; counting the unsuffixed ______idAttributeProvider, there are
            /// fifty-one id providers, all holding empty maps.
            /// </summary>
            static readonly GeneratedParameterAttributeProvider ______idAttributeProvider49 = new GeneratedParameterAttributeProvider(new Dictionary<Type, object[]>());
        }

        /// <inheritdoc />
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("InterfaceStubGeneratorV3", "13.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        sealed partial class MineDorApiClientILorrelinYazmaApi
            : global::MineDor.Api.Client.ILorrelinYazmaApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// The request builder supplied to the constructor; the field holds that same object
            /// reference rather than a copy.
            /// </summary>
            readonly IRequestBuilder _requestBuilder;
            /// <summary>
            /// RefitSettings taken from the request builder once, in the constructor; only the
            /// reference is kept, so if the builder's Settings property later returned a different
            /// object, this field would not follow it.
            /// </summary>
            readonly RefitSettings _settings;

            /// <inheritdoc />
            public MineDorApiClientILorrelinYazmaApi(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                // The HttpClient is kept as given; the constructor neither checks it for null nor
                // disposes it.
                Client = client;
                // Stored before Settings is read; both steps depend only on the argument, so their
                // order does not change the stored values.
                _requestBuilder = requestBuilder;
                // requestBuilder.Settings is dereferenced here, so a null requestBuilder throws
                // NullReferenceException and the constructor fails after Client and
                // _requestBuilder were already assigned.
                _settings = requestBuilder.Settings;
            }
        }
    }
}
