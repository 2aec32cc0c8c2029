/*
 * Rewrites text by replacing single characters with mapped strings drawn from four lookup tables,
 * which the constructor fills with string pairs fetched by resource ID through ResourceLookup.
 * ConvertWithEntityType stores the requested ENTITY_TYPE in a field and then uses regular
 * expressions to pick the spans to rewrite. Each span goes to WrapFirstGroup or FormatSecondGroup,
 * and both call EncodeText. EncodeText walks a span one character at a time and uses DecodeMap or
 * CharEncodeMap, depending on the stored type, wrapping each hit in two resource strings. When the
 * stored type's integer equals ConstantTables.GetInt(2), a final pass through ReplaceFromMap swaps
 * whole captured tokens found in ExtendedMap. Table contents, patterns, regex flags and the
 * integers compared against all come from ResourceLookup and ConstantTables.
 */
using System.Collections;
using System;
using System.Text.RegularExpressions;

/// <summary>
/// Every instance builds its own copy of all four tables in the constructor: 253 pairs in
/// EncodeMap, 247 in DecodeMap, 246 in CharEncodeMap and 253 in ExtendedMap. The tables are public,
/// mutable Hashtable fields, so a caller that adds or removes pairs changes the results of later
/// calls on that instance. The selected entity type is also kept per instance, in a field, rather
/// than passed from method to method. Overlapping ConvertWithEntityType calls on one instance
/// therefore share that field.
/// </summary>
public class HtmlEntityEncoder
{
    /// <summary>
    /// Maps keys to values by resource ID. Many of its pairs reappear reversed in DecodeMap. For
    /// example, 73321→73330 here becomes 73330→73321 there. Values may repeat, because Hashtable
    /// only requires unique keys. ID 68124 is the value of four different keys, so no single
    /// reversed entry can stand for all of them.
    /// </summary>
    public Hashtable EncodeMap = new Hashtable();
    /// <summary>
    /// EncodeText reads this table whenever the stored type's integer differs from
    /// ConstantTables.GetInt(2). The lookup key is always a one-character string built from the
    /// current char, so only keys whose resource string is exactly one character can ever match.
    /// The value found is inserted between two wrapper strings. Hashtable compares string keys with
    /// string.Equals, so matching is ordinal and case-sensitive.
    /// </summary>
    public Hashtable DecodeMap = new Hashtable();
    /// <summary>
    /// EncodeText reads this table instead of DecodeMap when the stored type's integer equals
    /// ConstantTables.GetInt(2). Its keys are largely the same IDs as DecodeMap's keys; 73330,
    /// 67850 and 68168 appear in both tables. A character that is a DecodeMap key but not a
    /// CharEncodeMap key, such as the string for ID 68182, is copied unchanged on this path.
    /// </summary>
    public Hashtable CharEncodeMap = new Hashtable();
    /// <summary>
    /// Within this class, only ReplaceFromMap reads this table. It is keyed by the whole text of a
    /// captured regex group rather than by one character, so multi-character keys can match here.
    /// For many keys, its value equals the CharEncodeMap value reached through EncodeMap: key 70252
    /// goes to 67850 in EncodeMap, 67850 goes to 70248 in CharEncodeMap, and ExtendedMap holds
    /// 70252→70248.
    /// </summary>
    public Hashtable ExtendedMap = new Hashtable();
    /// <summary>
    /// The default comes from casting ConstantTables.GetInt(1) to the enum. The cast accepts any
    /// int, named or not. ConvertWithEntityType overwrites the field on every call and never
    /// restores it. EncodeText reads it on every character and the final pass of
    /// ConvertWithEntityType reads it once, so a direct EncodeText call uses whatever the last
    /// conversion on this instance stored, or this default if none ran.
    /// </summary>
    private HtmlEntityEncoder.ENTITY_TYPE entityType = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1);

    /// <summary>
    /// Fills the tables in a fixed order (EncodeMap, DecodeMap, CharEncodeMap, ExtendedMap) and
    /// leaves entityType at its initializer value. Hashtable.Add throws ArgumentException for a key
    /// equal to one already present and ArgumentNullException for a null key. If two IDs used as
    /// keys in one table resolve to equal strings, or a key ID resolves to null, construction stops
    /// partway and no instance is produced. Each Add fetches two strings, so one instance costs
    /// 1998 ResourceLookup calls.
    /// </summary>
    public HtmlEntityEncoder()
    {
        // First EncodeMap pair, 73321→73330, and a full trace through the other tables. DecodeMap
        // holds 73330→73321, CharEncodeMap holds 73330→67854, and ExtendedMap holds 73321→67854. A
        // character whose string is the one for ID 73330 is emitted as the string for 73321 on the
        // DecodeMap path and as the string for 67854 on the CharEncodeMap path.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73321), (object)ResourceLookup.GetResourceString(73330));
        // Pair 70252→67850. With DecodeMap 67850→70252 and CharEncodeMap 67850→70248, EncodeText
        // turns the single-character string for ID 67850 into resource 68634 + resource 70252 +
        // resource 68632 for most types. For the type whose integer equals GetInt(2), it produces
        // resource 68634 + resource 70248 + resource 68632 instead. ExtendedMap maps 70252→70248,
        // so the final pass applies the same target value to a captured token equal to the string
        // for 70252.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70252), (object)ResourceLookup.GetResourceString(67850));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68175), (object)ResourceLookup.GetResourceString(68168));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67898), (object)ResourceLookup.GetResourceString(67962));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68070), (object)ResourceLookup.GetResourceString(67844));
        // Pair 70010→68182 breaks the usual chain. DecodeMap reverses it as 68182→70010, but
        // CharEncodeMap has no key 68182. ExtendedMap maps 70010 to 69895, an ID that no other
        // table uses. ExtendedMap is therefore not derived from the other tables for every key,
        // and each table has to be edited on its own.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70010), (object)ResourceLookup.GetResourceString(68182));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68181), (object)ResourceLookup.GetResourceString(68191));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68186), (object)ResourceLookup.GetResourceString(68199));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71447), (object)ResourceLookup.GetResourceString(68194));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68193), (object)ResourceLookup.GetResourceString(68200));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68215), (object)ResourceLookup.GetResourceString(68211));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71574), (object)ResourceLookup.GetResourceString(68222));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68221), (object)ResourceLookup.GetResourceString(68102));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68101), (object)ResourceLookup.GetResourceString(68097));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71676), (object)ResourceLookup.GetResourceString(68108));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68028), (object)ResourceLookup.GetResourceString(68107));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71487), (object)ResourceLookup.GetResourceString(68118));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68117), (object)ResourceLookup.GetResourceString(68113));
        // Key 69888 maps to 68124, the same value given to keys 69937, 70087 and 70093 further
        // down. DecodeMap holds no entry keyed by 68124, so EncodeText copies a character equal to
        // that string unchanged on the DecodeMap path. ExtendedMap still tells the four keys
        // apart: 69888→69900, 69937→69949, 70087→70083 and 70093→70089.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69888), (object)ResourceLookup.GetResourceString(68124));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68122), (object)ResourceLookup.GetResourceString(68134));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67870), (object)ResourceLookup.GetResourceString(68133));
        // Pair 70791→70451 is another complete chain. DecodeMap holds 70451→70791, CharEncodeMap
        // holds 70451→70462, and ExtendedMap holds 70791→70462. When one of these pairs changes,
        // the matching entries in the other three tables must change with it, or the two encoding
        // paths and the final pass will disagree about the same character.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70791), (object)ResourceLookup.GetResourceString(70451));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71521), (object)ResourceLookup.GetResourceString(70459));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68128), (object)ResourceLookup.GetResourceString(70595));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68141), (object)ResourceLookup.GetResourceString(70603));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67897), (object)ResourceLookup.GetResourceString(68150));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68149), (object)ResourceLookup.GetResourceString(68159));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68154), (object)ResourceLookup.GetResourceString(68295));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67987), (object)ResourceLookup.GetResourceString(68290));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68289), (object)ResourceLookup.GetResourceString(70524));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71515), (object)ResourceLookup.GetResourceString(70404));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70209), (object)ResourceLookup.GetResourceString(70412));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68299), (object)ResourceLookup.GetResourceString(70411));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68309), (object)ResourceLookup.GetResourceString(70419));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71337), (object)ResourceLookup.GetResourceString(70427));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68316), (object)ResourceLookup.GetResourceString(70435));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71588), (object)ResourceLookup.GetResourceString(70443));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71594), (object)ResourceLookup.GetResourceString(71599));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70163), (object)ResourceLookup.GetResourceString(71605));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71450), (object)ResourceLookup.GetResourceString(71600));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70750), (object)ResourceLookup.GetResourceString(71615));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71609), (object)ResourceLookup.GetResourceString(71610));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67649), (object)ResourceLookup.GetResourceString(67650));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67670), (object)ResourceLookup.GetResourceString(67659));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67679), (object)ResourceLookup.GetResourceString(67664));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70639), (object)ResourceLookup.GetResourceString(67686));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67680), (object)ResourceLookup.GetResourceString(67685));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67702), (object)ResourceLookup.GetResourceString(67691));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70724), (object)ResourceLookup.GetResourceString(67696));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67706), (object)ResourceLookup.GetResourceString(67711));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71502), (object)ResourceLookup.GetResourceString(67589));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67599), (object)ResourceLookup.GetResourceString(67584));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67604), (object)ResourceLookup.GetResourceString(67593));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67612), (object)ResourceLookup.GetResourceString(67601));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67623), (object)ResourceLookup.GetResourceString(67608));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70099), (object)ResourceLookup.GetResourceString(67630));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70699), (object)ResourceLookup.GetResourceString(67629));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67639), (object)ResourceLookup.GetResourceString(67624));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67644), (object)ResourceLookup.GetResourceString(67633));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67778), (object)ResourceLookup.GetResourceString(67783));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70194), (object)ResourceLookup.GetResourceString(67791));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71354), (object)ResourceLookup.GetResourceString(67786));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70730), (object)ResourceLookup.GetResourceString(67785));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67795), (object)ResourceLookup.GetResourceString(67796));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70074), (object)ResourceLookup.GetResourceString(67802));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67812), (object)ResourceLookup.GetResourceString(67801));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71457), (object)ResourceLookup.GetResourceString(67809));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67819), (object)ResourceLookup.GetResourceString(67820));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70538), (object)ResourceLookup.GetResourceString(67829));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67824), (object)ResourceLookup.GetResourceString(70318));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67835), (object)ResourceLookup.GetResourceString(70326));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70156), (object)ResourceLookup.GetResourceString(70334));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67714), (object)ResourceLookup.GetResourceString(70333));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67725), (object)ResourceLookup.GetResourceString(70469));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67734), (object)ResourceLookup.GetResourceString(70477));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70137), (object)ResourceLookup.GetResourceString(70485));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70677), (object)ResourceLookup.GetResourceString(70480));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68079), (object)ResourceLookup.GetResourceString(70376));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71643), (object)ResourceLookup.GetResourceString(70384));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68519), (object)ResourceLookup.GetResourceString(70392));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67882), (object)ResourceLookup.GetResourceString(70272));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68250), (object)ResourceLookup.GetResourceString(70280));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67976), (object)ResourceLookup.GetResourceString(70288));
        // Pair 73328→73338 follows the same pattern: DecodeMap 73338→73328, CharEncodeMap
        // 73338→70296, ExtendedMap 73328→70296. Tables are looked up by key only, so the order of
        // these Add calls has no effect on results. Only which IDs are present affects results,
        // along with the requirement that no key repeats within one table.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73328), (object)ResourceLookup.GetResourceString(73338));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73491), (object)ResourceLookup.GetResourceString(73498));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73497), (object)ResourceLookup.GetResourceString(73504));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73437), (object)ResourceLookup.GetResourceString(73444));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73443), (object)ResourceLookup.GetResourceString(73453));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73406), (object)ResourceLookup.GetResourceString(73403));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73542), (object)ResourceLookup.GetResourceString(73538));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73337), (object)ResourceLookup.GetResourceString(73216));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73231), (object)ResourceLookup.GetResourceString(73224));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73409), (object)ResourceLookup.GetResourceString(73416));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73431), (object)ResourceLookup.GetResourceString(73438));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73239), (object)ResourceLookup.GetResourceString(73246));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73245), (object)ResourceLookup.GetResourceString(73252));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73448), (object)ResourceLookup.GetResourceString(73458));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73457), (object)ResourceLookup.GetResourceString(73466));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73379), (object)ResourceLookup.GetResourceString(73386));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73385), (object)ResourceLookup.GetResourceString(73395));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73519), (object)ResourceLookup.GetResourceString(73512));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73527), (object)ResourceLookup.GetResourceString(73521));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73675), (object)ResourceLookup.GetResourceString(73685));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73680), (object)ResourceLookup.GetResourceString(73691));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73585), (object)ResourceLookup.GetResourceString(73592));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73479), (object)ResourceLookup.GetResourceString(73472));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73552), (object)ResourceLookup.GetResourceString(73565));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73560), (object)ResourceLookup.GetResourceString(73573));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73365), (object)ResourceLookup.GetResourceString(73375));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73370), (object)ResourceLookup.GetResourceString(73380));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73264), (object)ResourceLookup.GetResourceString(73277));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73272), (object)ResourceLookup.GetResourceString(73410));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73465), (object)ResourceLookup.GetResourceString(73347));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73358), (object)ResourceLookup.GetResourceString(73366));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73537), (object)ResourceLookup.GetResourceString(73546));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73545), (object)ResourceLookup.GetResourceString(73557));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73568), (object)ResourceLookup.GetResourceString(73578));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73577), (object)ResourceLookup.GetResourceString(73586));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73532), (object)ResourceLookup.GetResourceString(73670));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73669), (object)ResourceLookup.GetResourceString(73676));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73487), (object)ResourceLookup.GetResourceString(73482));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73481), (object)ResourceLookup.GetResourceString(73492));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73251), (object)ResourceLookup.GetResourceString(73262));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73261), (object)ResourceLookup.GetResourceString(73269));
        // Pair 68261→68456. DecodeMap reverses it, CharEncodeMap maps 68456→68256, and ExtendedMap
        // maps 68261→68256. Both resource IDs of each pair are fetched at construction time only.
        // Later changes to what ResourceLookup returns do not reach an instance that already
        // exists.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68261), (object)ResourceLookup.GetResourceString(68456));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68471), (object)ResourceLookup.GetResourceString(68467));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67895), (object)ResourceLookup.GetResourceString(68478));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70069), (object)ResourceLookup.GetResourceString(68477));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68472), (object)ResourceLookup.GetResourceString(67728));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70668), (object)ResourceLookup.GetResourceString(67736));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70881), (object)ResourceLookup.GetResourceString(67751));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70787), (object)ResourceLookup.GetResourceString(68352));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68367), (object)ResourceLookup.GetResourceString(68361));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68372), (object)ResourceLookup.GetResourceString(68382));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68381), (object)ResourceLookup.GetResourceString(68390));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70777), (object)ResourceLookup.GetResourceString(68389));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70853), (object)ResourceLookup.GetResourceString(68384));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70183), (object)ResourceLookup.GetResourceString(68399));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68394), (object)ResourceLookup.GetResourceString(68407));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71506), (object)ResourceLookup.GetResourceString(68402));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71538), (object)ResourceLookup.GetResourceString(68401));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70771), (object)ResourceLookup.GetResourceString(68412));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68044), (object)ResourceLookup.GetResourceString(68411));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68015), (object)ResourceLookup.GetResourceString(68550));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68321), (object)ResourceLookup.GetResourceString(68549));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68007), (object)ResourceLookup.GetResourceString(68544));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68281), (object)ResourceLookup.GetResourceString(68559));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70231), (object)ResourceLookup.GetResourceString(68554));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68432), (object)ResourceLookup.GetResourceString(71172));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67876), (object)ResourceLookup.GetResourceString(71180));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68553), (object)ResourceLookup.GetResourceString(71188));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71343), (object)ResourceLookup.GetResourceString(71196));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70630), (object)ResourceLookup.GetResourceString(71204));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71628), (object)ResourceLookup.GetResourceString(71203));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70813), (object)ResourceLookup.GetResourceString(71211));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68345), (object)ResourceLookup.GetResourceString(71222));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68245), (object)ResourceLookup.GetResourceString(71284));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71633), (object)ResourceLookup.GetResourceString(71292));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(67971), (object)ResourceLookup.GetResourceString(71260));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70817), (object)ResourceLookup.GetResourceString(70818));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70838), (object)ResourceLookup.GetResourceString(70827));
        // Keys 69897, 69916 and 69923 map to 68560, 68572 and 68568. None of those three values is
        // a key in DecodeMap or CharEncodeMap, so EncodeText leaves characters equal to them
        // untouched. ExtendedMap still gives the three keys their own values: 69906, 69913 and
        // 69930.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69897), (object)ResourceLookup.GetResourceString(68560));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69916), (object)ResourceLookup.GetResourceString(68572));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69923), (object)ResourceLookup.GetResourceString(68568));
        // Pair 69940→70004. Its reversal, 70004→69940, is the last DecodeMap entry. The chain
        // still holds: CharEncodeMap maps 70004→70000 and ExtendedMap maps 69940→70000.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69940), (object)ResourceLookup.GetResourceString(70004));
        // Repeats value 68124 for a new key. Duplicate values are accepted by Hashtable.Add,
        // unlike duplicate keys, so these lines cannot throw on account of the value. The key IDs
        // 69937, 70087 and 70093 must still resolve to distinct strings.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69937), (object)ResourceLookup.GetResourceString(68124));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70087), (object)ResourceLookup.GetResourceString(68124));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70093), (object)ResourceLookup.GetResourceString(68124));
        // Key 70846 maps to 70840. DecodeMap maps both 70834 and 70840 back to 70846, so two
        // different input characters decode to the same string. ExtendedMap maps 70846→71400,
        // which matches CharEncodeMap's value for 70840 rather than the value 71406 that
        // CharEncodeMap gives 70834.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70846), (object)ResourceLookup.GetResourceString(70840));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70534), (object)ResourceLookup.GetResourceString(70980));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70899), (object)ResourceLookup.GetResourceString(70976));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70055), (object)ResourceLookup.GetResourceString(70988));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70996), (object)ResourceLookup.GetResourceString(70984));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70232), (object)ResourceLookup.GetResourceString(71006));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70260), (object)ResourceLookup.GetResourceString(71002));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71010), (object)ResourceLookup.GetResourceString(71014));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71016), (object)ResourceLookup.GetResourceString(71020));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71039), (object)ResourceLookup.GetResourceString(71027));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70914), (object)ResourceLookup.GetResourceString(70918));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70684), (object)ResourceLookup.GetResourceString(70927));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70935), (object)ResourceLookup.GetResourceString(70923));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70025), (object)ResourceLookup.GetResourceString(70942));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70201), (object)ResourceLookup.GetResourceString(70938));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70946), (object)ResourceLookup.GetResourceString(70950));
        // Pair 70856→70957: DecodeMap 70957→70856, CharEncodeMap 70957→70867, ExtendedMap
        // 70856→70867. A character equal to the string for 70957 therefore comes out as the string
        // for 70856 or the string for 70867, depending on which table EncodeText selects.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70856), (object)ResourceLookup.GetResourceString(70957));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70965), (object)ResourceLookup.GetResourceString(70953));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70971), (object)ResourceLookup.GetResourceString(70975));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71105), (object)ResourceLookup.GetResourceString(71109));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70119), (object)ResourceLookup.GetResourceString(71114));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71122), (object)ResourceLookup.GetResourceString(71126));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71129), (object)ResourceLookup.GetResourceString(71133));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70133), (object)ResourceLookup.GetResourceString(71138));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71150), (object)ResourceLookup.GetResourceString(70518));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71154), (object)ResourceLookup.GetResourceString(71158));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70564), (object)ResourceLookup.GetResourceString(71167));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70545), (object)ResourceLookup.GetResourceString(71163));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70754), (object)ResourceLookup.GetResourceString(71047));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70571), (object)ResourceLookup.GetResourceString(71043));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71051), (object)ResourceLookup.GetResourceString(71055));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71057), (object)ResourceLookup.GetResourceString(71061));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71078), (object)ResourceLookup.GetResourceString(71066));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71087), (object)ResourceLookup.GetResourceString(71075));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71092), (object)ResourceLookup.GetResourceString(71080));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71101), (object)ResourceLookup.GetResourceString(71089));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71234), (object)ResourceLookup.GetResourceString(71238));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71241), (object)ResourceLookup.GetResourceString(71245));
        // Pair 73698→73702 completes the usual square. DecodeMap reverses it, CharEncodeMap maps
        // 73702→71333, and ExtendedMap maps 73698→71333.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73698), (object)ResourceLookup.GetResourceString(73702));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69851), (object)ResourceLookup.GetResourceString(69855));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69857), (object)ResourceLookup.GetResourceString(69861));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73607), (object)ResourceLookup.GetResourceString(73723));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73612), (object)ResourceLookup.GetResourceString(73600));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69776), (object)ResourceLookup.GetResourceString(69780));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69787), (object)ResourceLookup.GetResourceString(69791));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69650), (object)ResourceLookup.GetResourceString(69654));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69658), (object)ResourceLookup.GetResourceString(69662));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69683), (object)ResourceLookup.GetResourceString(69687));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69830), (object)ResourceLookup.GetResourceString(69690));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69739), (object)ResourceLookup.GetResourceString(69743));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69744), (object)ResourceLookup.GetResourceString(69748));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69879), (object)ResourceLookup.GetResourceString(69867));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69887), (object)ResourceLookup.GetResourceString(69875));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69664), (object)ResourceLookup.GetResourceString(69668));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69675), (object)ResourceLookup.GetResourceString(69679));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73618), (object)ResourceLookup.GetResourceString(73622));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73626), (object)ResourceLookup.GetResourceString(73630));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73704), (object)ResourceLookup.GetResourceString(73708));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73727), (object)ResourceLookup.GetResourceString(73715));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69792), (object)ResourceLookup.GetResourceString(69796));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69801), (object)ResourceLookup.GetResourceString(69805));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69953), (object)ResourceLookup.GetResourceString(69957));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69960), (object)ResourceLookup.GetResourceString(69964));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69823), (object)ResourceLookup.GetResourceString(69811));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69958), (object)ResourceLookup.GetResourceString(69818));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69708), (object)ResourceLookup.GetResourceString(69696));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69716), (object)ResourceLookup.GetResourceString(69704));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73662), (object)ResourceLookup.GetResourceString(73650));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69703), (object)ResourceLookup.GetResourceString(73659));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69836), (object)ResourceLookup.GetResourceString(69824));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69845), (object)ResourceLookup.GetResourceString(69833));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73634), (object)ResourceLookup.GetResourceString(73638));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(73641), (object)ResourceLookup.GetResourceString(73645));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69724), (object)ResourceLookup.GetResourceString(69712));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69733), (object)ResourceLookup.GetResourceString(69721));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69767), (object)ResourceLookup.GetResourceString(69883));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69773), (object)ResourceLookup.GetResourceString(69761));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69638), (object)ResourceLookup.GetResourceString(69754));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(69645), (object)ResourceLookup.GetResourceString(69633));
        // Pair 68576→68580: DecodeMap 68580→68576, CharEncodeMap 68580→68614, ExtendedMap
        // 68576→68614.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68576), (object)ResourceLookup.GetResourceString(68580));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(71660), (object)ResourceLookup.GetResourceString(68589));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(70792), (object)ResourceLookup.GetResourceString(67946));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68585), (object)ResourceLookup.GetResourceString(71230));
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68595), (object)ResourceLookup.GetResourceString(71364));
        // Last EncodeMap pair, 68602→71370. Its reversal appears in DecodeMap as 71370→68602.
        // CharEncodeMap maps 71370→71382, and ExtendedMap maps 68602→71382.
        this.EncodeMap.Add((object)ResourceLookup.GetResourceString(68602), (object)ResourceLookup.GetResourceString(71370));
        // DecodeMap starts here. Its entries are mostly EncodeMap pairs with key and value
        // swapped. Its first entry reverses 70010→68182, and the reversal of the first EncodeMap
        // pair (73321→73330) comes second, so the two tables are not listed in matching order.
        // Order does not matter for lookups. DecodeMap is the table EncodeText uses for every type
        // whose integer differs from ConstantTables.GetInt(2).
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68182), (object)ResourceLookup.GetResourceString(70010));
        // Reverses 73321→73330, so a single-character input equal to the string for 73330 is
        // written out as the string for 73321, between the two wrapper strings that EncodeText
        // adds.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73330), (object)ResourceLookup.GetResourceString(73321));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67850), (object)ResourceLookup.GetResourceString(70252));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68168), (object)ResourceLookup.GetResourceString(68175));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67962), (object)ResourceLookup.GetResourceString(67898));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67844), (object)ResourceLookup.GetResourceString(68070));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68191), (object)ResourceLookup.GetResourceString(68181));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68199), (object)ResourceLookup.GetResourceString(68186));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68194), (object)ResourceLookup.GetResourceString(71447));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68200), (object)ResourceLookup.GetResourceString(68193));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68211), (object)ResourceLookup.GetResourceString(68215));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68222), (object)ResourceLookup.GetResourceString(71574));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68102), (object)ResourceLookup.GetResourceString(68221));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68097), (object)ResourceLookup.GetResourceString(68101));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68108), (object)ResourceLookup.GetResourceString(71676));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68107), (object)ResourceLookup.GetResourceString(68028));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68118), (object)ResourceLookup.GetResourceString(71487));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68113), (object)ResourceLookup.GetResourceString(68117));
        // Reverses 68122→68134. DecodeMap has no key 68124, even though four EncodeMap keys have
        // that value, because one Hashtable key can map to only one value. A character equal to
        // the string for 68124 is therefore copied unchanged on the DecodeMap path.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68134), (object)ResourceLookup.GetResourceString(68122));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68133), (object)ResourceLookup.GetResourceString(67870));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70451), (object)ResourceLookup.GetResourceString(70791));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70459), (object)ResourceLookup.GetResourceString(71521));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70595), (object)ResourceLookup.GetResourceString(68128));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70603), (object)ResourceLookup.GetResourceString(68141));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68150), (object)ResourceLookup.GetResourceString(67897));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68159), (object)ResourceLookup.GetResourceString(68149));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68295), (object)ResourceLookup.GetResourceString(68154));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68290), (object)ResourceLookup.GetResourceString(67987));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70524), (object)ResourceLookup.GetResourceString(68289));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70404), (object)ResourceLookup.GetResourceString(71515));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70412), (object)ResourceLookup.GetResourceString(70209));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70411), (object)ResourceLookup.GetResourceString(68299));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70419), (object)ResourceLookup.GetResourceString(68309));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70427), (object)ResourceLookup.GetResourceString(71337));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70435), (object)ResourceLookup.GetResourceString(68316));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70443), (object)ResourceLookup.GetResourceString(71588));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71599), (object)ResourceLookup.GetResourceString(71594));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71605), (object)ResourceLookup.GetResourceString(70163));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71600), (object)ResourceLookup.GetResourceString(71450));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71615), (object)ResourceLookup.GetResourceString(70750));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71610), (object)ResourceLookup.GetResourceString(71609));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67650), (object)ResourceLookup.GetResourceString(67649));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67659), (object)ResourceLookup.GetResourceString(67670));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67664), (object)ResourceLookup.GetResourceString(67679));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67686), (object)ResourceLookup.GetResourceString(70639));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67685), (object)ResourceLookup.GetResourceString(67680));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67691), (object)ResourceLookup.GetResourceString(67702));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67696), (object)ResourceLookup.GetResourceString(70724));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67711), (object)ResourceLookup.GetResourceString(67706));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67589), (object)ResourceLookup.GetResourceString(71502));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67584), (object)ResourceLookup.GetResourceString(67599));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67593), (object)ResourceLookup.GetResourceString(67604));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67601), (object)ResourceLookup.GetResourceString(67612));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67608), (object)ResourceLookup.GetResourceString(67623));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67630), (object)ResourceLookup.GetResourceString(70099));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67629), (object)ResourceLookup.GetResourceString(70699));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67624), (object)ResourceLookup.GetResourceString(67639));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67633), (object)ResourceLookup.GetResourceString(67644));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67783), (object)ResourceLookup.GetResourceString(67778));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67791), (object)ResourceLookup.GetResourceString(70194));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67786), (object)ResourceLookup.GetResourceString(71354));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67785), (object)ResourceLookup.GetResourceString(70730));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67796), (object)ResourceLookup.GetResourceString(67795));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67802), (object)ResourceLookup.GetResourceString(70074));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67801), (object)ResourceLookup.GetResourceString(67812));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67809), (object)ResourceLookup.GetResourceString(71457));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67820), (object)ResourceLookup.GetResourceString(67819));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67829), (object)ResourceLookup.GetResourceString(70538));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70318), (object)ResourceLookup.GetResourceString(67824));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70326), (object)ResourceLookup.GetResourceString(67835));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70334), (object)ResourceLookup.GetResourceString(70156));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70333), (object)ResourceLookup.GetResourceString(67714));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70469), (object)ResourceLookup.GetResourceString(67725));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70477), (object)ResourceLookup.GetResourceString(67734));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70485), (object)ResourceLookup.GetResourceString(70137));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70480), (object)ResourceLookup.GetResourceString(70677));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70376), (object)ResourceLookup.GetResourceString(68079));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70384), (object)ResourceLookup.GetResourceString(71643));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70392), (object)ResourceLookup.GetResourceString(68519));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70272), (object)ResourceLookup.GetResourceString(67882));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70280), (object)ResourceLookup.GetResourceString(68250));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70288), (object)ResourceLookup.GetResourceString(67976));
        // Reverses 73328→73338. CharEncodeMap also uses 73338 as a key, with value 70296. The same
        // input character therefore has a mapping on both EncodeText paths, and the stored entity
        // type alone decides which mapping is written.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73338), (object)ResourceLookup.GetResourceString(73328));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73403), (object)ResourceLookup.GetResourceString(73406));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73538), (object)ResourceLookup.GetResourceString(73542));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73498), (object)ResourceLookup.GetResourceString(73491));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73504), (object)ResourceLookup.GetResourceString(73497));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73444), (object)ResourceLookup.GetResourceString(73437));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73453), (object)ResourceLookup.GetResourceString(73443));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73216), (object)ResourceLookup.GetResourceString(73337));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73224), (object)ResourceLookup.GetResourceString(73231));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73416), (object)ResourceLookup.GetResourceString(73409));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73438), (object)ResourceLookup.GetResourceString(73431));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73246), (object)ResourceLookup.GetResourceString(73239));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73252), (object)ResourceLookup.GetResourceString(73245));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73458), (object)ResourceLookup.GetResourceString(73448));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73466), (object)ResourceLookup.GetResourceString(73457));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73386), (object)ResourceLookup.GetResourceString(73379));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73395), (object)ResourceLookup.GetResourceString(73385));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73512), (object)ResourceLookup.GetResourceString(73519));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73521), (object)ResourceLookup.GetResourceString(73527));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73685), (object)ResourceLookup.GetResourceString(73675));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73691), (object)ResourceLookup.GetResourceString(73680));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73592), (object)ResourceLookup.GetResourceString(73585));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73472), (object)ResourceLookup.GetResourceString(73479));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73565), (object)ResourceLookup.GetResourceString(73552));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73573), (object)ResourceLookup.GetResourceString(73560));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73375), (object)ResourceLookup.GetResourceString(73365));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73380), (object)ResourceLookup.GetResourceString(73370));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73277), (object)ResourceLookup.GetResourceString(73264));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73410), (object)ResourceLookup.GetResourceString(73272));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73347), (object)ResourceLookup.GetResourceString(73465));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73366), (object)ResourceLookup.GetResourceString(73358));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73546), (object)ResourceLookup.GetResourceString(73537));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73557), (object)ResourceLookup.GetResourceString(73545));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73578), (object)ResourceLookup.GetResourceString(73568));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73586), (object)ResourceLookup.GetResourceString(73577));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73670), (object)ResourceLookup.GetResourceString(73532));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73676), (object)ResourceLookup.GetResourceString(73669));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73482), (object)ResourceLookup.GetResourceString(73487));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73492), (object)ResourceLookup.GetResourceString(73481));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73262), (object)ResourceLookup.GetResourceString(73251));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73269), (object)ResourceLookup.GetResourceString(73261));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68456), (object)ResourceLookup.GetResourceString(68261));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68467), (object)ResourceLookup.GetResourceString(68471));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68478), (object)ResourceLookup.GetResourceString(67895));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68477), (object)ResourceLookup.GetResourceString(70069));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67728), (object)ResourceLookup.GetResourceString(68472));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67736), (object)ResourceLookup.GetResourceString(70668));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67751), (object)ResourceLookup.GetResourceString(70881));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68352), (object)ResourceLookup.GetResourceString(70787));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68361), (object)ResourceLookup.GetResourceString(68367));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68382), (object)ResourceLookup.GetResourceString(68372));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68390), (object)ResourceLookup.GetResourceString(68381));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68389), (object)ResourceLookup.GetResourceString(70777));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68384), (object)ResourceLookup.GetResourceString(70853));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68399), (object)ResourceLookup.GetResourceString(70183));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68407), (object)ResourceLookup.GetResourceString(68394));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68402), (object)ResourceLookup.GetResourceString(71506));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68401), (object)ResourceLookup.GetResourceString(71538));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68412), (object)ResourceLookup.GetResourceString(70771));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68411), (object)ResourceLookup.GetResourceString(68044));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68550), (object)ResourceLookup.GetResourceString(68015));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68549), (object)ResourceLookup.GetResourceString(68321));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68544), (object)ResourceLookup.GetResourceString(68007));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68559), (object)ResourceLookup.GetResourceString(68281));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68554), (object)ResourceLookup.GetResourceString(70231));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71172), (object)ResourceLookup.GetResourceString(68432));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71180), (object)ResourceLookup.GetResourceString(67876));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71188), (object)ResourceLookup.GetResourceString(68553));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71196), (object)ResourceLookup.GetResourceString(71343));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71204), (object)ResourceLookup.GetResourceString(70630));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71203), (object)ResourceLookup.GetResourceString(71628));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71211), (object)ResourceLookup.GetResourceString(70813));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71222), (object)ResourceLookup.GetResourceString(68345));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71284), (object)ResourceLookup.GetResourceString(68245));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71292), (object)ResourceLookup.GetResourceString(71633));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71260), (object)ResourceLookup.GetResourceString(67971));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70818), (object)ResourceLookup.GetResourceString(70817));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70827), (object)ResourceLookup.GetResourceString(70838));
        // Maps 70834 to 70846, the same value as the next entry. DecodeMap therefore sends two
        // different characters to one output string. Decoding the output of this path cannot tell
        // which of the two characters was in the input.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70834), (object)ResourceLookup.GetResourceString(70846));
        // Reverses EncodeMap's 70846→70840. Together with the entry before it, two keys in this
        // table share one value. That is allowed, because only keys must be unique.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70840), (object)ResourceLookup.GetResourceString(70846));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70980), (object)ResourceLookup.GetResourceString(70534));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70976), (object)ResourceLookup.GetResourceString(70899));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70988), (object)ResourceLookup.GetResourceString(70055));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70984), (object)ResourceLookup.GetResourceString(70996));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71006), (object)ResourceLookup.GetResourceString(70232));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71002), (object)ResourceLookup.GetResourceString(70260));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71014), (object)ResourceLookup.GetResourceString(71010));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71020), (object)ResourceLookup.GetResourceString(71016));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71027), (object)ResourceLookup.GetResourceString(71039));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70918), (object)ResourceLookup.GetResourceString(70914));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70927), (object)ResourceLookup.GetResourceString(70684));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70923), (object)ResourceLookup.GetResourceString(70935));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70942), (object)ResourceLookup.GetResourceString(70025));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70938), (object)ResourceLookup.GetResourceString(70201));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70950), (object)ResourceLookup.GetResourceString(70946));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70957), (object)ResourceLookup.GetResourceString(70856));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70953), (object)ResourceLookup.GetResourceString(70965));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70975), (object)ResourceLookup.GetResourceString(70971));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71109), (object)ResourceLookup.GetResourceString(71105));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71114), (object)ResourceLookup.GetResourceString(70119));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71126), (object)ResourceLookup.GetResourceString(71122));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71133), (object)ResourceLookup.GetResourceString(71129));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71138), (object)ResourceLookup.GetResourceString(70133));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70518), (object)ResourceLookup.GetResourceString(71150));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71158), (object)ResourceLookup.GetResourceString(71154));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71167), (object)ResourceLookup.GetResourceString(70564));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71163), (object)ResourceLookup.GetResourceString(70545));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71047), (object)ResourceLookup.GetResourceString(70754));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71043), (object)ResourceLookup.GetResourceString(70571));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71055), (object)ResourceLookup.GetResourceString(71051));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71061), (object)ResourceLookup.GetResourceString(71057));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71066), (object)ResourceLookup.GetResourceString(71078));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71075), (object)ResourceLookup.GetResourceString(71087));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71080), (object)ResourceLookup.GetResourceString(71092));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71089), (object)ResourceLookup.GetResourceString(71101));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71238), (object)ResourceLookup.GetResourceString(71234));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71245), (object)ResourceLookup.GetResourceString(71241));
        // Reverses 73698→73702, so the string for 73702 decodes to the one for 73698.
        // CharEncodeMap sends the same key 73702 to 71333.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73702), (object)ResourceLookup.GetResourceString(73698));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69957), (object)ResourceLookup.GetResourceString(69953));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69964), (object)ResourceLookup.GetResourceString(69960));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69811), (object)ResourceLookup.GetResourceString(69823));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69818), (object)ResourceLookup.GetResourceString(69958));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69696), (object)ResourceLookup.GetResourceString(69708));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69704), (object)ResourceLookup.GetResourceString(69716));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73650), (object)ResourceLookup.GetResourceString(73662));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73659), (object)ResourceLookup.GetResourceString(69703));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69824), (object)ResourceLookup.GetResourceString(69836));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69833), (object)ResourceLookup.GetResourceString(69845));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73638), (object)ResourceLookup.GetResourceString(73634));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73645), (object)ResourceLookup.GetResourceString(73641));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69712), (object)ResourceLookup.GetResourceString(69724));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69721), (object)ResourceLookup.GetResourceString(69733));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69796), (object)ResourceLookup.GetResourceString(69792));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69805), (object)ResourceLookup.GetResourceString(69801));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69780), (object)ResourceLookup.GetResourceString(69776));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69791), (object)ResourceLookup.GetResourceString(69787));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69654), (object)ResourceLookup.GetResourceString(69650));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69662), (object)ResourceLookup.GetResourceString(69658));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69687), (object)ResourceLookup.GetResourceString(69683));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69690), (object)ResourceLookup.GetResourceString(69830));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69743), (object)ResourceLookup.GetResourceString(69739));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69748), (object)ResourceLookup.GetResourceString(69744));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69867), (object)ResourceLookup.GetResourceString(69879));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69875), (object)ResourceLookup.GetResourceString(69887));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69668), (object)ResourceLookup.GetResourceString(69664));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69679), (object)ResourceLookup.GetResourceString(69675));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73622), (object)ResourceLookup.GetResourceString(73618));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73630), (object)ResourceLookup.GetResourceString(73626));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73708), (object)ResourceLookup.GetResourceString(73704));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73715), (object)ResourceLookup.GetResourceString(73727));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69855), (object)ResourceLookup.GetResourceString(69851));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69861), (object)ResourceLookup.GetResourceString(69857));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73723), (object)ResourceLookup.GetResourceString(73607));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(73600), (object)ResourceLookup.GetResourceString(73612));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69883), (object)ResourceLookup.GetResourceString(69767));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69761), (object)ResourceLookup.GetResourceString(69773));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69754), (object)ResourceLookup.GetResourceString(69638));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(69633), (object)ResourceLookup.GetResourceString(69645));
        // Reverses 68576→68580. The key 68580 also appears in CharEncodeMap, with value 68614.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68580), (object)ResourceLookup.GetResourceString(68576));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(68589), (object)ResourceLookup.GetResourceString(71660));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(67946), (object)ResourceLookup.GetResourceString(70792));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71230), (object)ResourceLookup.GetResourceString(68585));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71364), (object)ResourceLookup.GetResourceString(68595));
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(71370), (object)ResourceLookup.GetResourceString(68602));
        // Last DecodeMap entry, 70004→69940, the reversal of EncodeMap's 69940→70004. After this
        // line DecodeMap holds 247 keys.
        this.DecodeMap.Add((object)ResourceLookup.GetResourceString(70004), (object)ResourceLookup.GetResourceString(69940));
        // CharEncodeMap starts here. Its keys are drawn from DecodeMap's keys: 73557 here is a
        // DecodeMap key with value 73545. The values are the strings EncodeText writes when the
        // stored type's integer equals ConstantTables.GetInt(2). As with DecodeMap, only keys that
        // are exactly one character can be matched by EncodeText.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73557), (object)ResourceLookup.GetResourceString(71317));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69791), (object)ResourceLookup.GetResourceString(68060));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70950), (object)ResourceLookup.GetResourceString(71323));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70957), (object)ResourceLookup.GetResourceString(70867));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71245), (object)ResourceLookup.GetResourceString(68484));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73702), (object)ResourceLookup.GetResourceString(71333));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70953), (object)ResourceLookup.GetResourceString(68447));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70923), (object)ResourceLookup.GetResourceString(68069));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70942), (object)ResourceLookup.GetResourceString(70035));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70938), (object)ResourceLookup.GetResourceString(70339));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73715), (object)ResourceLookup.GetResourceString(70123));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68401), (object)ResourceLookup.GetResourceString(71548));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68412), (object)ResourceLookup.GetResourceString(70780));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68411), (object)ResourceLookup.GetResourceString(68054));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68550), (object)ResourceLookup.GetResourceString(68022));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68549), (object)ResourceLookup.GetResourceString(68332));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68544), (object)ResourceLookup.GetResourceString(68002));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68559), (object)ResourceLookup.GetResourceString(68420));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68554), (object)ResourceLookup.GetResourceString(70239));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71020), (object)ResourceLookup.GetResourceString(68338));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68382), (object)ResourceLookup.GetResourceString(68494));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68390), (object)ResourceLookup.GetResourceString(68491));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68389), (object)ResourceLookup.GetResourceString(70659));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68384), (object)ResourceLookup.GetResourceString(70863));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68399), (object)ResourceLookup.GetResourceString(70191));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68407), (object)ResourceLookup.GetResourceString(68500));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68402), (object)ResourceLookup.GetResourceString(71518));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68352), (object)ResourceLookup.GetResourceString(70799));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68361), (object)ResourceLookup.GetResourceString(68497));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69690), (object)ResourceLookup.GetResourceString(67872));
        // Key 68456, also DecodeMap's key for 68261, maps to 68256 here. ExtendedMap maps
        // 68261→68256, so the direct character path and the token pass produce the same string for
        // this pair.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68456), (object)ResourceLookup.GetResourceString(68256));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68467), (object)ResourceLookup.GetResourceString(68506));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68478), (object)ResourceLookup.GetResourceString(67889));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68477), (object)ResourceLookup.GetResourceString(70065));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67728), (object)ResourceLookup.GetResourceString(67743));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67736), (object)ResourceLookup.GetResourceString(70664));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67751), (object)ResourceLookup.GetResourceString(70893));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69687), (object)ResourceLookup.GetResourceString(67746));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73723), (object)ResourceLookup.GetResourceString(67756));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73600), (object)ResourceLookup.GetResourceString(70045));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69780), (object)ResourceLookup.GetResourceString(67766));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71238), (object)ResourceLookup.GetResourceString(71437));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69855), (object)ResourceLookup.GetResourceString(71528));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69861), (object)ResourceLookup.GetResourceString(71427));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69712), (object)ResourceLookup.GetResourceString(67760));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73708), (object)ResourceLookup.GetResourceString(71618));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69957), (object)ResourceLookup.GetResourceString(70689));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69668), (object)ResourceLookup.GetResourceString(67770));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69679), (object)ResourceLookup.GetResourceString(70887));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73622), (object)ResourceLookup.GetResourceString(71578));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73630), (object)ResourceLookup.GetResourceString(70184));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69811), (object)ResourceLookup.GetResourceString(67908));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69818), (object)ResourceLookup.GetResourceString(70877));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69867), (object)ResourceLookup.GetResourceString(67918));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69805), (object)ResourceLookup.GetResourceString(71564));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69875), (object)ResourceLookup.GetResourceString(70652));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71027), (object)ResourceLookup.GetResourceString(67912));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70918), (object)ResourceLookup.GetResourceString(67922));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69662), (object)ResourceLookup.GetResourceString(67932));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70927), (object)ResourceLookup.GetResourceString(70695));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69833), (object)ResourceLookup.GetResourceString(67942));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73638), (object)ResourceLookup.GetResourceString(67936));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67946), (object)ResourceLookup.GetResourceString(70803));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69696), (object)ResourceLookup.GetResourceString(70761));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69704), (object)ResourceLookup.GetResourceString(71650));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73650), (object)ResourceLookup.GetResourceString(67958));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73659), (object)ResourceLookup.GetResourceString(71554));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69824), (object)ResourceLookup.GetResourceString(67952));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69964), (object)ResourceLookup.GetResourceString(71545));
        // Key 67962 maps to 67960. DecodeMap sends 67962 to 67898, and ExtendedMap sends 67898 to
        // 67960, matching this value.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67962), (object)ResourceLookup.GetResourceString(67960));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67844), (object)ResourceLookup.GetResourceString(67842));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69654), (object)ResourceLookup.GetResourceString(70620));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73645), (object)ResourceLookup.GetResourceString(71344));
        // Key 73330 maps to 67854, the value ExtendedMap gives 73321. Together with EncodeMap
        // 73321→73330, this closes the square started by the first EncodeMap pair.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73330), (object)ResourceLookup.GetResourceString(67854));
        // Key 67850 maps to 70248. A single-character input equal to the string for 67850 is
        // emitted as resource 68634 + the string for 70248 + resource 68632 on this path.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67850), (object)ResourceLookup.GetResourceString(70248));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68168), (object)ResourceLookup.GetResourceString(68701));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67786), (object)ResourceLookup.GetResourceString(71493));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67785), (object)ResourceLookup.GetResourceString(70741));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67796), (object)ResourceLookup.GetResourceString(68275));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67802), (object)ResourceLookup.GetResourceString(70212));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67801), (object)ResourceLookup.GetResourceString(68675));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67809), (object)ResourceLookup.GetResourceString(71464));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67820), (object)ResourceLookup.GetResourceString(68051));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67829), (object)ResourceLookup.GetResourceString(70548));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67601), (object)ResourceLookup.GetResourceString(68093));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67608), (object)ResourceLookup.GetResourceString(68278));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67630), (object)ResourceLookup.GetResourceString(70106));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67629), (object)ResourceLookup.GetResourceString(70706));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67624), (object)ResourceLookup.GetResourceString(68535));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67633), (object)ResourceLookup.GetResourceString(68348));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67783), (object)ResourceLookup.GetResourceString(68417));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67791), (object)ResourceLookup.GetResourceString(70204));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67686), (object)ResourceLookup.GetResourceString(70646));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67685), (object)ResourceLookup.GetResourceString(68241));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67691), (object)ResourceLookup.GetResourceString(68609));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67696), (object)ResourceLookup.GetResourceString(70721));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67711), (object)ResourceLookup.GetResourceString(67861));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67589), (object)ResourceLookup.GetResourceString(71497));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67584), (object)ResourceLookup.GetResourceString(68232));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67593), (object)ResourceLookup.GetResourceString(68284));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71599), (object)ResourceLookup.GetResourceString(68678));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71605), (object)ResourceLookup.GetResourceString(70170));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71600), (object)ResourceLookup.GetResourceString(71460));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71615), (object)ResourceLookup.GetResourceString(70745));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71610), (object)ResourceLookup.GetResourceString(68426));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67650), (object)ResourceLookup.GetResourceString(68080));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67659), (object)ResourceLookup.GetResourceString(68162));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(67664), (object)ResourceLookup.GetResourceString(68229));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73438), (object)ResourceLookup.GetResourceString(67974));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73246), (object)ResourceLookup.GetResourceString(68269));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73252), (object)ResourceLookup.GetResourceString(68329));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73458), (object)ResourceLookup.GetResourceString(68618));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73466), (object)ResourceLookup.GetResourceString(67848));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73386), (object)ResourceLookup.GetResourceString(71326));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73395), (object)ResourceLookup.GetResourceString(70902));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73512), (object)ResourceLookup.GetResourceString(68441));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73538), (object)ResourceLookup.GetResourceString(70349));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73498), (object)ResourceLookup.GetResourceString(70358));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73504), (object)ResourceLookup.GetResourceString(70355));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73444), (object)ResourceLookup.GetResourceString(70028));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73453), (object)ResourceLookup.GetResourceString(70364));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73216), (object)ResourceLookup.GetResourceString(70361));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73224), (object)ResourceLookup.GetResourceString(70370));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73416), (object)ResourceLookup.GetResourceString(70383));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70376), (object)ResourceLookup.GetResourceString(70391));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70384), (object)ResourceLookup.GetResourceString(70399));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70392), (object)ResourceLookup.GetResourceString(70279));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70272), (object)ResourceLookup.GetResourceString(70287));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70280), (object)ResourceLookup.GetResourceString(70295));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70288), (object)ResourceLookup.GetResourceString(70303));
        // Key 73338 maps to 70296, the value ExtendedMap gives 73328. EncodeMap 73328→73338 links
        // the two.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73338), (object)ResourceLookup.GetResourceString(70296));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73403), (object)ResourceLookup.GetResourceString(70309));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70318), (object)ResourceLookup.GetResourceString(70317));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70326), (object)ResourceLookup.GetResourceString(70325));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70334), (object)ResourceLookup.GetResourceString(70166));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70333), (object)ResourceLookup.GetResourceString(70328));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70469), (object)ResourceLookup.GetResourceString(70464));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70477), (object)ResourceLookup.GetResourceString(70472));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70485), (object)ResourceLookup.GetResourceString(70019));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70480), (object)ResourceLookup.GetResourceString(70495));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69721), (object)ResourceLookup.GetResourceString(70488));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69883), (object)ResourceLookup.GetResourceString(70498));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69761), (object)ResourceLookup.GetResourceString(70508));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69754), (object)ResourceLookup.GetResourceString(70059));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70518), (object)ResourceLookup.GetResourceString(70514));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70524), (object)ResourceLookup.GetResourceString(70523));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70404), (object)ResourceLookup.GetResourceString(70403));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70412), (object)ResourceLookup.GetResourceString(70218));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70411), (object)ResourceLookup.GetResourceString(70422));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70419), (object)ResourceLookup.GetResourceString(70430));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70427), (object)ResourceLookup.GetResourceString(70438));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70435), (object)ResourceLookup.GetResourceString(70446));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70443), (object)ResourceLookup.GetResourceString(70454));
        // Key 70451 maps to 70462. With EncodeMap 70791→70451 and ExtendedMap 70791→70462, this is
        // one more complete chain.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70451), (object)ResourceLookup.GetResourceString(70462));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70459), (object)ResourceLookup.GetResourceString(70598));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70595), (object)ResourceLookup.GetResourceString(70606));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70603), (object)ResourceLookup.GetResourceString(70614));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68150), (object)ResourceLookup.GetResourceString(68035));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68159), (object)ResourceLookup.GetResourceString(68716));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68295), (object)ResourceLookup.GetResourceString(68463));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68290), (object)ResourceLookup.GetResourceString(67994));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68097), (object)ResourceLookup.GetResourceString(68522));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68108), (object)ResourceLookup.GetResourceString(71673));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68107), (object)ResourceLookup.GetResourceString(68025));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68118), (object)ResourceLookup.GetResourceString(71481));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68113), (object)ResourceLookup.GetResourceString(68684));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68134), (object)ResourceLookup.GetResourceString(68541));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68133), (object)ResourceLookup.GetResourceString(67867));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71061), (object)ResourceLookup.GetResourceString(68086));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68191), (object)ResourceLookup.GetResourceString(68697));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68199), (object)ResourceLookup.GetResourceString(68513));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68194), (object)ResourceLookup.GetResourceString(71441));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68200), (object)ResourceLookup.GetResourceString(68713));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68211), (object)ResourceLookup.GetResourceString(68450));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68222), (object)ResourceLookup.GetResourceString(71569));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68102), (object)ResourceLookup.GetResourceString(68528));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71109), (object)ResourceLookup.GetResourceString(71666));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71133), (object)ResourceLookup.GetResourceString(68238));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73521), (object)ResourceLookup.GetResourceString(71636));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73685), (object)ResourceLookup.GetResourceString(71524));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73586), (object)ResourceLookup.GetResourceString(70643));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73472), (object)ResourceLookup.GetResourceString(70611));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73573), (object)ResourceLookup.GetResourceString(68439));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73691), (object)ResourceLookup.GetResourceString(68722));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73592), (object)ResourceLookup.GetResourceString(68019));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71163), (object)ResourceLookup.GetResourceString(70554));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71047), (object)ResourceLookup.GetResourceString(70767));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71043), (object)ResourceLookup.GetResourceString(70580));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71138), (object)ResourceLookup.GetResourceString(70143));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71066), (object)ResourceLookup.GetResourceString(68681));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71075), (object)ResourceLookup.GetResourceString(71477));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71080), (object)ResourceLookup.GetResourceString(68706));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71089), (object)ResourceLookup.GetResourceString(68691));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71126), (object)ResourceLookup.GetResourceString(68327));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71114), (object)ResourceLookup.GetResourceString(70113));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68589), (object)ResourceLookup.GetResourceString(71656));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69633), (object)ResourceLookup.GetResourceString(68735));
        // Key 68580 maps to 68614. ExtendedMap maps 68576 to the same value, and EncodeMap maps
        // 68576→68580.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(68580), (object)ResourceLookup.GetResourceString(68614));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71158), (object)ResourceLookup.GetResourceString(71250));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71167), (object)ResourceLookup.GetResourceString(70561));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71260), (object)ResourceLookup.GetResourceString(71259));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70818), (object)ResourceLookup.GetResourceString(71268));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70975), (object)ResourceLookup.GetResourceString(71265));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70827), (object)ResourceLookup.GetResourceString(71275));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71284), (object)ResourceLookup.GetResourceString(71283));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71292), (object)ResourceLookup.GetResourceString(71291));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69796), (object)ResourceLookup.GetResourceString(70264));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71172), (object)ResourceLookup.GetResourceString(71171));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71180), (object)ResourceLookup.GetResourceString(71179));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71188), (object)ResourceLookup.GetResourceString(71187));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71196), (object)ResourceLookup.GetResourceString(71195));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71204), (object)ResourceLookup.GetResourceString(70626));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71203), (object)ResourceLookup.GetResourceString(71214));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71211), (object)ResourceLookup.GetResourceString(70809));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71222), (object)ResourceLookup.GetResourceString(71221));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71230), (object)ResourceLookup.GetResourceString(71226));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71364), (object)ResourceLookup.GetResourceString(71360));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71370), (object)ResourceLookup.GetResourceString(71382));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71055), (object)ResourceLookup.GetResourceString(71376));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70976), (object)ResourceLookup.GetResourceString(70909));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70988), (object)ResourceLookup.GetResourceString(70049));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70984), (object)ResourceLookup.GetResourceString(71386));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71006), (object)ResourceLookup.GetResourceString(70242));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71002), (object)ResourceLookup.GetResourceString(70270));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(71014), (object)ResourceLookup.GetResourceString(71396));
        // Key 70834 maps to 71406. DecodeMap maps both 70834 and 70840 to 70846, but on this path
        // the two characters get different outputs: 71406 here and 71400 on the next line.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70834), (object)ResourceLookup.GetResourceString(71406));
        // Key 70840 maps to 71400. ExtendedMap's value for 70846 is also 71400, so the token pass
        // agrees with this key, not with 70834.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70840), (object)ResourceLookup.GetResourceString(71400));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70980), (object)ResourceLookup.GetResourceString(70528));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69743), (object)ResourceLookup.GetResourceString(70146));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(69748), (object)ResourceLookup.GetResourceString(71410));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73578), (object)ResourceLookup.GetResourceString(71420));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73565), (object)ResourceLookup.GetResourceString(70590));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73670), (object)ResourceLookup.GetResourceString(71417));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73676), (object)ResourceLookup.GetResourceString(71298));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73482), (object)ResourceLookup.GetResourceString(70719));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73492), (object)ResourceLookup.GetResourceString(70712));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73262), (object)ResourceLookup.GetResourceString(71311));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73269), (object)ResourceLookup.GetResourceString(70587));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73375), (object)ResourceLookup.GetResourceString(71304));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73380), (object)ResourceLookup.GetResourceString(69970));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73277), (object)ResourceLookup.GetResourceString(69983));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73410), (object)ResourceLookup.GetResourceString(69976));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73347), (object)ResourceLookup.GetResourceString(69989));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73366), (object)ResourceLookup.GetResourceString(69998));
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(73546), (object)ResourceLookup.GetResourceString(69995));
        // Last CharEncodeMap entry, 70004→70000. After it the table holds 246 keys. ExtendedMap
        // later maps 69940→70000, and EncodeMap maps 69940→70004.
        this.CharEncodeMap.Add((object)ResourceLookup.GetResourceString(70004), (object)ResourceLookup.GetResourceString(70000));
        // ExtendedMap starts here. ReplaceFromMap looks up a whole captured group's text in this
        // table, so a key of any length can match. That differs from the two tables EncodeText
        // reads. This first key, 70010, maps to 69895, an ID that appears in no other table.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70010), (object)ResourceLookup.GetResourceString(69895));
        // Keys 69888, 69897, 69916, 69923, 69937, 70087 and 70093 each get a distinct value here.
        // In EncodeMap, four of them share value 68124 and the rest have values missing from
        // DecodeMap. These keys can be told apart only by the token pass, never by the
        // per-character path.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69888), (object)ResourceLookup.GetResourceString(69900));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69897), (object)ResourceLookup.GetResourceString(69906));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69916), (object)ResourceLookup.GetResourceString(69913));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69923), (object)ResourceLookup.GetResourceString(69930));
        // Key 69940 maps to 70000, the same as CharEncodeMap's value for 70004, which is
        // EncodeMap's value for 69940.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69940), (object)ResourceLookup.GetResourceString(70000));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69937), (object)ResourceLookup.GetResourceString(69949));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70087), (object)ResourceLookup.GetResourceString(70083));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70093), (object)ResourceLookup.GetResourceString(70089));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70099), (object)ResourceLookup.GetResourceString(70106));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70119), (object)ResourceLookup.GetResourceString(70113));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73727), (object)ResourceLookup.GetResourceString(70123));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70133), (object)ResourceLookup.GetResourceString(70143));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70137), (object)ResourceLookup.GetResourceString(70019));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73437), (object)ResourceLookup.GetResourceString(70028));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70025), (object)ResourceLookup.GetResourceString(70035));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73612), (object)ResourceLookup.GetResourceString(70045));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70055), (object)ResourceLookup.GetResourceString(70049));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69638), (object)ResourceLookup.GetResourceString(70059));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70069), (object)ResourceLookup.GetResourceString(70065));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70074), (object)ResourceLookup.GetResourceString(70212));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70209), (object)ResourceLookup.GetResourceString(70218));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70231), (object)ResourceLookup.GetResourceString(70239));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70232), (object)ResourceLookup.GetResourceString(70242));
        // Key 70252 maps to 70248. When the final pass captures a token equal to the string for
        // 70252, it emits resource 68655 + the string for 70248 + resource 68653.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70252), (object)ResourceLookup.GetResourceString(70248));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70260), (object)ResourceLookup.GetResourceString(70270));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69792), (object)ResourceLookup.GetResourceString(70264));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69739), (object)ResourceLookup.GetResourceString(70146));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70156), (object)ResourceLookup.GetResourceString(70166));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70163), (object)ResourceLookup.GetResourceString(70170));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70183), (object)ResourceLookup.GetResourceString(70191));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73626), (object)ResourceLookup.GetResourceString(70184));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70194), (object)ResourceLookup.GetResourceString(70204));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70201), (object)ResourceLookup.GetResourceString(70339));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73479), (object)ResourceLookup.GetResourceString(70611));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69650), (object)ResourceLookup.GetResourceString(70620));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70630), (object)ResourceLookup.GetResourceString(70626));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70639), (object)ResourceLookup.GetResourceString(70646));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73577), (object)ResourceLookup.GetResourceString(70643));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69887), (object)ResourceLookup.GetResourceString(70652));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70534), (object)ResourceLookup.GetResourceString(70528));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70538), (object)ResourceLookup.GetResourceString(70548));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70545), (object)ResourceLookup.GetResourceString(70554));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70564), (object)ResourceLookup.GetResourceString(70561));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70571), (object)ResourceLookup.GetResourceString(70580));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73552), (object)ResourceLookup.GetResourceString(70590));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73261), (object)ResourceLookup.GetResourceString(70587));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70724), (object)ResourceLookup.GetResourceString(70721));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70730), (object)ResourceLookup.GetResourceString(70741));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70750), (object)ResourceLookup.GetResourceString(70745));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70754), (object)ResourceLookup.GetResourceString(70767));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69708), (object)ResourceLookup.GetResourceString(70761));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70771), (object)ResourceLookup.GetResourceString(70780));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69767), (object)ResourceLookup.GetResourceString(70498));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73337), (object)ResourceLookup.GetResourceString(70361));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70777), (object)ResourceLookup.GetResourceString(70659));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70668), (object)ResourceLookup.GetResourceString(70664));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70677), (object)ResourceLookup.GetResourceString(70495));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70684), (object)ResourceLookup.GetResourceString(70695));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69953), (object)ResourceLookup.GetResourceString(70689));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70699), (object)ResourceLookup.GetResourceString(70706));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73487), (object)ResourceLookup.GetResourceString(70719));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73481), (object)ResourceLookup.GetResourceString(70712));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70853), (object)ResourceLookup.GetResourceString(70863));
        // Key 70856 maps to 70867, equal to CharEncodeMap's value for 70957, which is EncodeMap's
        // value for 70856.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70856), (object)ResourceLookup.GetResourceString(70867));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69958), (object)ResourceLookup.GetResourceString(70877));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69675), (object)ResourceLookup.GetResourceString(70887));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70881), (object)ResourceLookup.GetResourceString(70893));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73385), (object)ResourceLookup.GetResourceString(70902));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70899), (object)ResourceLookup.GetResourceString(70909));
        // Key 70791 maps to 70462, which closes the chain EncodeMap 70791→70451 and CharEncodeMap
        // 70451→70462.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70791), (object)ResourceLookup.GetResourceString(70462));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73491), (object)ResourceLookup.GetResourceString(70358));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70787), (object)ResourceLookup.GetResourceString(70799));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70792), (object)ResourceLookup.GetResourceString(70803));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70813), (object)ResourceLookup.GetResourceString(70809));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71122), (object)ResourceLookup.GetResourceString(68327));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68321), (object)ResourceLookup.GetResourceString(68332));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67824), (object)ResourceLookup.GetResourceString(70317));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73245), (object)ResourceLookup.GetResourceString(68329));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71016), (object)ResourceLookup.GetResourceString(68338));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67644), (object)ResourceLookup.GetResourceString(68348));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73272), (object)ResourceLookup.GetResourceString(69976));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68345), (object)ResourceLookup.GetResourceString(71221));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67679), (object)ResourceLookup.GetResourceString(68229));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71129), (object)ResourceLookup.GetResourceString(68238));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67599), (object)ResourceLookup.GetResourceString(68232));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73465), (object)ResourceLookup.GetResourceString(69989));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71154), (object)ResourceLookup.GetResourceString(71250));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68245), (object)ResourceLookup.GetResourceString(71283));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70996), (object)ResourceLookup.GetResourceString(71386));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73251), (object)ResourceLookup.GetResourceString(71311));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67680), (object)ResourceLookup.GetResourceString(68241));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68250), (object)ResourceLookup.GetResourceString(70295));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73365), (object)ResourceLookup.GetResourceString(71304));
        // Key 68261 maps to 68256, the same target CharEncodeMap gives to 68456.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68261), (object)ResourceLookup.GetResourceString(68256));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73239), (object)ResourceLookup.GetResourceString(68269));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67623), (object)ResourceLookup.GetResourceString(68278));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68299), (object)ResourceLookup.GetResourceString(70422));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70971), (object)ResourceLookup.GetResourceString(71265));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68309), (object)ResourceLookup.GetResourceString(70430));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68316), (object)ResourceLookup.GetResourceString(70446));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67795), (object)ResourceLookup.GetResourceString(68275));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67604), (object)ResourceLookup.GetResourceString(68284));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71039), (object)ResourceLookup.GetResourceString(67912));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69773), (object)ResourceLookup.GetResourceString(70508));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68281), (object)ResourceLookup.GetResourceString(68420));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67778), (object)ResourceLookup.GetResourceString(68417));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71609), (object)ResourceLookup.GetResourceString(68426));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73560), (object)ResourceLookup.GetResourceString(68439));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68432), (object)ResourceLookup.GetResourceString(71171));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70965), (object)ResourceLookup.GetResourceString(68447));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73519), (object)ResourceLookup.GetResourceString(68441));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68215), (object)ResourceLookup.GetResourceString(68450));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67835), (object)ResourceLookup.GetResourceString(70325));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68289), (object)ResourceLookup.GetResourceString(70523));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68154), (object)ResourceLookup.GetResourceString(68463));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69683), (object)ResourceLookup.GetResourceString(67746));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73634), (object)ResourceLookup.GetResourceString(67936));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69776), (object)ResourceLookup.GetResourceString(67766));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73457), (object)ResourceLookup.GetResourceString(67848));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67706), (object)ResourceLookup.GetResourceString(67861));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69733), (object)ResourceLookup.GetResourceString(70488));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73406), (object)ResourceLookup.GetResourceString(70309));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67870), (object)ResourceLookup.GetResourceString(67867));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67734), (object)ResourceLookup.GetResourceString(70472));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67876), (object)ResourceLookup.GetResourceString(71179));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73231), (object)ResourceLookup.GetResourceString(70370));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70838), (object)ResourceLookup.GetResourceString(71275));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69830), (object)ResourceLookup.GetResourceString(67872));
        // Key 70846 maps to 71400. Of the two DecodeMap keys that lead back to 70846, this matches
        // CharEncodeMap's entry for 70840.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70846), (object)ResourceLookup.GetResourceString(71400));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67882), (object)ResourceLookup.GetResourceString(70287));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67895), (object)ResourceLookup.GetResourceString(67889));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71150), (object)ResourceLookup.GetResourceString(70514));
        // Key 67898 maps to 67960. With EncodeMap 67898→67962 and CharEncodeMap 67962→67960, this
        // chain holds as well.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67898), (object)ResourceLookup.GetResourceString(67960));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73542), (object)ResourceLookup.GetResourceString(70349));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67897), (object)ResourceLookup.GetResourceString(68035));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68044), (object)ResourceLookup.GetResourceString(68054));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69845), (object)ResourceLookup.GetResourceString(67942));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67819), (object)ResourceLookup.GetResourceString(68051));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69787), (object)ResourceLookup.GetResourceString(68060));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68070), (object)ResourceLookup.GetResourceString(67842));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70935), (object)ResourceLookup.GetResourceString(68069));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68079), (object)ResourceLookup.GetResourceString(70391));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71057), (object)ResourceLookup.GetResourceString(68086));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69836), (object)ResourceLookup.GetResourceString(67952));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67649), (object)ResourceLookup.GetResourceString(68080));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67612), (object)ResourceLookup.GetResourceString(68093));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73431), (object)ResourceLookup.GetResourceString(67974));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67971), (object)ResourceLookup.GetResourceString(71259));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67976), (object)ResourceLookup.GetResourceString(70303));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67987), (object)ResourceLookup.GetResourceString(67994));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67714), (object)ResourceLookup.GetResourceString(70328));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68007), (object)ResourceLookup.GetResourceString(68002));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68015), (object)ResourceLookup.GetResourceString(68022));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73585), (object)ResourceLookup.GetResourceString(68019));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68028), (object)ResourceLookup.GetResourceString(68025));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67670), (object)ResourceLookup.GetResourceString(68162));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73545), (object)ResourceLookup.GetResourceString(71317));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73379), (object)ResourceLookup.GetResourceString(71326));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70946), (object)ResourceLookup.GetResourceString(71323));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73698), (object)ResourceLookup.GetResourceString(71333));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71343), (object)ResourceLookup.GetResourceString(71195));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71337), (object)ResourceLookup.GetResourceString(70438));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73641), (object)ResourceLookup.GetResourceString(71344));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71354), (object)ResourceLookup.GetResourceString(71493));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71502), (object)ResourceLookup.GetResourceString(71497));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71506), (object)ResourceLookup.GetResourceString(71518));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71515), (object)ResourceLookup.GetResourceString(70403));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73675), (object)ResourceLookup.GetResourceString(71524));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71521), (object)ResourceLookup.GetResourceString(70598));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73669), (object)ResourceLookup.GetResourceString(71298));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69851), (object)ResourceLookup.GetResourceString(71528));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71538), (object)ResourceLookup.GetResourceString(71548));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69960), (object)ResourceLookup.GetResourceString(71545));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69857), (object)ResourceLookup.GetResourceString(71427));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71234), (object)ResourceLookup.GetResourceString(71437));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71447), (object)ResourceLookup.GetResourceString(71441));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71450), (object)ResourceLookup.GetResourceString(71460));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71457), (object)ResourceLookup.GetResourceString(71464));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71087), (object)ResourceLookup.GetResourceString(71477));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73358), (object)ResourceLookup.GetResourceString(69998));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71487), (object)ResourceLookup.GetResourceString(71481));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73704), (object)ResourceLookup.GetResourceString(71618));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71628), (object)ResourceLookup.GetResourceString(71214));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73527), (object)ResourceLookup.GetResourceString(71636));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71633), (object)ResourceLookup.GetResourceString(71291));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73443), (object)ResourceLookup.GetResourceString(70364));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71643), (object)ResourceLookup.GetResourceString(70399));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69716), (object)ResourceLookup.GetResourceString(71650));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69744), (object)ResourceLookup.GetResourceString(71410));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71660), (object)ResourceLookup.GetResourceString(71656));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71105), (object)ResourceLookup.GetResourceString(71666));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71676), (object)ResourceLookup.GetResourceString(71673));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69703), (object)ResourceLookup.GetResourceString(71554));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69801), (object)ResourceLookup.GetResourceString(71564));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71574), (object)ResourceLookup.GetResourceString(71569));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73618), (object)ResourceLookup.GetResourceString(71578));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73532), (object)ResourceLookup.GetResourceString(71417));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73568), (object)ResourceLookup.GetResourceString(71420));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69879), (object)ResourceLookup.GetResourceString(67918));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68128), (object)ResourceLookup.GetResourceString(70606));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69658), (object)ResourceLookup.GetResourceString(67932));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69724), (object)ResourceLookup.GetResourceString(67760));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70914), (object)ResourceLookup.GetResourceString(67922));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68186), (object)ResourceLookup.GetResourceString(68513));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68101), (object)ResourceLookup.GetResourceString(68522));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68472), (object)ResourceLookup.GetResourceString(67743));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71588), (object)ResourceLookup.GetResourceString(70454));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68367), (object)ResourceLookup.GetResourceString(68497));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67639), (object)ResourceLookup.GetResourceString(68535));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73370), (object)ResourceLookup.GetResourceString(69970));
        // Key 73328 maps to 70296. This matches CharEncodeMap's value for 73338, which is
        // EncodeMap's value for 73328.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73328), (object)ResourceLookup.GetResourceString(70296));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68585), (object)ResourceLookup.GetResourceString(71226));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73537), (object)ResourceLookup.GetResourceString(69995));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71241), (object)ResourceLookup.GetResourceString(68484));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68221), (object)ResourceLookup.GetResourceString(68528));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68372), (object)ResourceLookup.GetResourceString(68494));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68122), (object)ResourceLookup.GetResourceString(68541));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73662), (object)ResourceLookup.GetResourceString(67958));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73607), (object)ResourceLookup.GetResourceString(67756));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69664), (object)ResourceLookup.GetResourceString(67770));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73264), (object)ResourceLookup.GetResourceString(69983));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(70817), (object)ResourceLookup.GetResourceString(71268));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71594), (object)ResourceLookup.GetResourceString(68678));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67812), (object)ResourceLookup.GetResourceString(68675));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68394), (object)ResourceLookup.GetResourceString(68500));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69823), (object)ResourceLookup.GetResourceString(67908));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68117), (object)ResourceLookup.GetResourceString(68684));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68471), (object)ResourceLookup.GetResourceString(68506));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71078), (object)ResourceLookup.GetResourceString(68681));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68602), (object)ResourceLookup.GetResourceString(71382));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71101), (object)ResourceLookup.GetResourceString(68691));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73497), (object)ResourceLookup.GetResourceString(70355));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68141), (object)ResourceLookup.GetResourceString(70614));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68175), (object)ResourceLookup.GetResourceString(68701));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68181), (object)ResourceLookup.GetResourceString(68697));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68595), (object)ResourceLookup.GetResourceString(71360));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71092), (object)ResourceLookup.GetResourceString(68706));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68381), (object)ResourceLookup.GetResourceString(68491));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73680), (object)ResourceLookup.GetResourceString(68722));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68149), (object)ResourceLookup.GetResourceString(68716));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67702), (object)ResourceLookup.GetResourceString(68609));
        // Key 68576 maps to 68614, consistent with EncodeMap 68576→68580 and CharEncodeMap
        // 68580→68614.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68576), (object)ResourceLookup.GetResourceString(68614));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68553), (object)ResourceLookup.GetResourceString(71187));
        // Key 73321 maps to 67854, which closes the chain of the first EncodeMap pair: 73321→73330
        // in EncodeMap, then 73330→67854 in CharEncodeMap.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73321), (object)ResourceLookup.GetResourceString(67854));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73448), (object)ResourceLookup.GetResourceString(68618));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71051), (object)ResourceLookup.GetResourceString(71376));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(73409), (object)ResourceLookup.GetResourceString(70383));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(69645), (object)ResourceLookup.GetResourceString(68735));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(67725), (object)ResourceLookup.GetResourceString(70464));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68519), (object)ResourceLookup.GetResourceString(70279));
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(71010), (object)ResourceLookup.GetResourceString(71396));
        // Last ExtendedMap entry. After it the table holds 253 keys, as many as EncodeMap. The
        // constructor ends here, and entityType still holds its initializer value.
        this.ExtendedMap.Add((object)ResourceLookup.GetResourceString(68193), (object)ResourceLookup.GetResourceString(68713));
    }

    /// <summary>
    /// Builds the output one char at a time. Each char is looked up as a one-character string in
    /// DecodeMap or CharEncodeMap. A hit is written as resource 68634 + mapped value + resource
    /// 68632, and a miss is copied as is. For a three-character input whose middle char is a key
    /// with value V, the result is first char + resource 68634 + V + resource 68632 + last char. A
    /// null argument throws NullReferenceException at c.Length.
    /// </summary>
    public string EncodeText(string c)
    {
        // The result starts empty and grows by concatenation. An input with no mapped characters
        // comes back equal to the input. Each hit adds the two wrapper strings on top of the
        // mapped value, so the output is never shorter than the input.
        string str1 = string.Empty;
        // Start index and step come from ConstantTables.GetInt(0) and GetInt(1). The look-ahead
        // below uses the same GetInt(1) offset, so the character it inspects is the one the next
        // iteration will visit. An empty input skips the body and returns string.Empty, as long as
        // the start index is not negative.
        for (int index = ConstantTables.GetInt(0); index < c.Length; index += ConstantTables.GetInt(1))
        {
            // Works on single UTF-16 code units. A character outside the Basic Multilingual Plane
            // arrives as two surrogate chars, each looked up on its own, so a table key made of a
            // surrogate pair can never match here.
            char ch = c[index];
            // Reset on every iteration, so a hit on one char never carries over to the next. Null
            // after the lookup means the char is copied unchanged.
            object obj = null;
            // Picks the table by comparing the stored type's integer with
            // ConstantTables.GetInt(2). The field is read on every char but is only set by
            // ConvertWithEntityType, so all chars in one call use the same table. Any enum value,
            // named or not, whose integer differs from GetInt(2) takes the DecodeMap branch.
            if ((int)this.entityType != ConstantTables.GetInt(2))
                obj = this.DecodeMap[(object)ch.ToString()];
            else
                obj = this.CharEncodeMap[(object)ch.ToString()];
            // The Hashtable indexer returns null for an absent key instead of throwing, so this
            // null test is the membership check.
            if (obj != null)
            {
                // Only a mapped char whose code equals ConstantTables.GetInt(258) gets a
                // look-ahead. The index bound keeps the read of the next char inside the string.
                // When such a char is the last one, there is nothing to inspect, so it is always
                // wrapped.
                if ((int)ch == ConstantTables.GetInt(258) && index < c.Length - ConstantTables.GetInt(1))
                {
                    // Read only to decide how the current char is written. The next char is not
                    // consumed here and is still processed on its own in the next iteration.
                    char ch1 = c[index + ConstantTables.GetInt(1)];
                    // Tests just the one following char against pattern 68631, with options cast
                    // from ConstantTables.GetInt(1). A match means the current char is written
                    // raw, even though it has a table entry.
                    if (Regex.IsMatch(ch1.ToString(), ResourceLookup.GetResourceString(68631), (RegexOptions)ConstantTables.GetInt(1)))
                    {
                        // Appends the char itself instead of its mapped value and skips both
                        // wrappers.
                        str1 += ch.ToString();
                        // Jumps to the loop increment, which moves on to the following char. That
                        // char is then encoded or copied by the normal rules.
                        continue;
                    }
                }
                // The order is fixed: resource 68634, then the mapped value, then resource 68632.
                // ToString() on a string value returns that string. ConvertWithEntityType's final
                // pass can later match text produced here, because it runs on the combined output.
                str1 = str1 + ResourceLookup.GetResourceString(68634) + obj.ToString() + ResourceLookup.GetResourceString(68632);
            }
            else
            {
                // Characters with no entry in the selected table pass through unchanged, including
                // any whose mapping exists only in the other table.
                str1 += ch.ToString();
            }
        }
        // Returns a new string. The input is not modified, and the tables are only read.
        return str1;
    }

    /// <summary>
    /// Regex.Replace substitutes this return value for the whole match. Only the group chosen by
    /// ConstantTables.GetInt(1) is kept, passed through EncodeText and
    /// wrapped. Any text in the match outside that group is dropped. EncodeText runs on this instance, so
    /// it sees the entity type set by ConvertWithEntityType.
    /// </summary>
    public string WrapFirstGroup(Match c) => ResourceLookup.GetResourceString(68646) + EncodeText(c.Groups[ConstantTables.GetInt(1)].Value) + ResourceLookup.GetResourceString(68644);

    /// <summary>
    /// The group chosen by ConstantTables.GetInt(1) is kept unchanged. The group chosen by
    /// ConstantTables.GetInt(2) goes through EncodeText and is wrapped in two resource
    /// strings. Text in the match outside these two groups is not in the replacement.
    /// </summary>
    public string FormatSecondGroup(Match c) => c.Groups[ConstantTables.GetInt(1)].Value + ResourceLookup.GetResourceString(68642) + EncodeText(c.Groups[ConstantTables.GetInt(2)].Value) + ResourceLookup.GetResourceString(68641);

    /// <summary>
    /// MatchEvaluator for ConvertWithEntityType's final pass. Regex.Replace substitutes the return
    /// value for the whole match, not just the captured group. The group is chosen by
    /// ConstantTables.GetInt(1), and its exact text is the ExtendedMap key, compared ordinally and
    /// case-sensitively.
    /// </summary>
    public string ReplaceFromMap(Match c)
    {
        // On a hit, the whole match becomes resource 68655 + ExtendedMap value + resource 68653.
        // Any text in the match outside the group is not copied into the replacement. With key
        // 70252 the result is resource 68655 + the string for 70248 + resource 68653.
        if (this.ExtendedMap[(object)c.Groups[ConstantTables.GetInt(1)].Value] != null)
            return ResourceLookup.GetResourceString(68655) + (this.ExtendedMap[(object)c.Groups[ConstantTables.GetInt(1)].Value] == null ? (string)null : this.ExtendedMap[(object)c.Groups[ConstantTables.GetInt(1)].Value].ToString()) + ResourceLookup.GetResourceString(68653);
        // Returning the match's own text makes Regex.Replace leave that span exactly as it was, so
        // tokens missing from ExtendedMap survive the final pass untouched.
        return c.Value;
    }

    /// <summary>
    /// Entry point that chooses the spans to encode and the entity type, and returns a new string.
    /// The outcome follows one of three routes: only part of the input is rebuilt from captured
    /// groups, the input is kept as it was, or every match of pattern 68820 in the whole input is
    /// replaced. Afterwards the ExtendedMap pass runs for one type only. A null input makes
    /// Regex.IsMatch throw ArgumentNullException.
    /// </summary>
    public string ConvertWithEntityType(string c, HtmlEntityEncoder.ENTITY_TYPE e)
    {
        // Every branch below assigns this before the final pass reads it.
        string c1;
        // Must happen before any replacement. The evaluators call EncodeText, which reads this
        // field to choose a table, so a later assignment would encode with the previous call's
        // type. The value stays after return and affects later EncodeText calls on this instance.
        this.entityType = e;
        // A quick test with pattern 68651, using default options. Only when it matches is the
        // second pattern, 68669, tried at all.
        bool hasMatch = Regex.IsMatch(c, ResourceLookup.GetResourceString(68651));
        // Stays null when the first test fails. The condition below checks hasMatch first, and &&
        // short-circuits, so Success is never read on a null match.
        Match match1 = null;
        if (hasMatch)
            match1 = Regex.Match(c, ResourceLookup.GetResourceString(68669), (RegexOptions)ConstantTables.GetInt(11));
        // Both conditions are needed. If pattern 68651 matches but pattern 68669 does not, control
        // falls through to the whole-input replacement in the else branch.
        if (hasMatch && match1.Success)
        {
            // The delegate is bound to this instance, so WrapFirstGroup encodes with the entity
            // type just stored.
            MatchEvaluator evaluator1 = new MatchEvaluator(this.WrapFirstGroup);
            // Groups.Count includes group 0, the whole match. A count greater than
            // ConstantTables.GetInt(2) guarantees that the group read at that index exists.
            if (match1.Groups.Count > ConstantTables.GetInt(2))
            {
                // The first replacement runs only on the text of the group at index GetInt(2), not
                // on the whole input. It uses pattern 68820 with options cast from
                // ConstantTables.GetInt(14). Text of that group between matches is copied
                // unchanged.
                string input = Regex.Replace(match1.Groups[ConstantTables.GetInt(2)].Value, ResourceLookup.GetResourceString(68820), evaluator1, (RegexOptions)ConstantTables.GetInt(14));
                MatchEvaluator evaluator = new MatchEvaluator(this.FormatSecondGroup);
                // The second replacement works on the output of the first, so pattern 68824 sees
                // the wrappers and encoded text WrapFirstGroup already inserted. Swapping the two
                // passes would change what each pattern can match.
                input = Regex.Replace(input, ResourceLookup.GetResourceString(68824), evaluator, (RegexOptions)ConstantTables.GetInt(14));
                // The result is the group at index GetInt(1), unchanged, followed by the processed
                // group. Input text outside those two groups, whether elsewhere in the match or
                // before or after it, is not in c1.
                c1 = match1.Groups[ConstantTables.GetInt(1)].Value + input;
            }
            else
            {
                // With too few groups, the input is kept as it was. No EncodeText call happens in
                // this branch; only the final ExtendedMap pass can still change the text.
                c1 = c;
            }
        }
        else
        {
            // Same evaluator as the group-based branch, again bound to this instance so the stored
            // type applies.
            MatchEvaluator evaluator2 = new MatchEvaluator(this.WrapFirstGroup);
            // Replaces every match of pattern 68820 across the whole input. Text between matches
            // is copied unchanged by Regex.Replace. Unlike the group-based branch, nothing outside
            // the matches is dropped.
            c1 = Regex.Replace(c, ResourceLookup.GetResourceString(68820), evaluator2, (RegexOptions)ConstantTables.GetInt(14));
        }
        // This pass runs last, so it sees the output of the earlier replacements, including text
        // produced by EncodeText. It is skipped for every other entity type.
        if ((int)this.entityType == ConstantTables.GetInt(2))
            c1 = Regex.Replace(c1, ResourceLookup.GetResourceString(68856), new MatchEvaluator(this.ReplaceFromMap), (RegexOptions)ConstantTables.GetInt(14));
        // The input string itself is not changed. When no pattern matched and the final pass did
        // not run, the returned value equals the input.
        return c1;
    }

    /// <summary>
    /// The members have fixed values, and the code compares their integers with results from
    /// ConstantTables rather than with the members. Renumbering a member changes which table
    /// EncodeText uses and whether the ExtendedMap pass runs, even where no code names the member.
    /// </summary>
    public enum ENTITY_TYPE
    {
        /// <summary>
        /// No shown code tests this member by name. Its integer goes through the same GetInt(2)
        /// comparison as any other value.
        /// </summary>
        NONE = 0,
        NAMED = 1,
        /// <summary>
        /// Only the integer value reaches the comparisons in EncodeText and ConvertWithEntityType,
        /// so whether this member selects CharEncodeMap depends on what ConstantTables.GetInt(2)
        /// returns.
        /// </summary>
        NUMBERED = 2,
    }
}
