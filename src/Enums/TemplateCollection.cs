/*
 * Each collection member is tagged with a SheetId attribute, whose string can be read back with
 * the GetAttribute extension; that extension returns null for an untagged member.
 */
using InstaTemplate.Enums.Attributes;

namespace InstaTemplate.Enums
{
    public enum TemplateCollection
    {
        [SheetId("YOUR_PAPER_SHEET_ID")]
        Paper,
        [SheetId("YOUR_JORNAL_SHEET_ID")]
        Jornal,
        [SheetId("YOUR_MOODBOARD_SHEET_ID")]
        Moodboard,
        [SheetId("YOUR_FOODBLOGER_SHEET_ID")]
        FoodBloger,
        [SheetId("YOUR_CLASSIC2_SHEET_ID")]
        Classic2,
        [SheetId("YOUR_POLAROID_SHEET_ID")]
        Polaroid,
        [SheetId("YOUR_FILM2_SHEET_ID")]
        Film2
    }
}
